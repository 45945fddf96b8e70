/*
 * Manages the quantity for an order item in an add or modify window: loading limits the item
 * lookup to the current order, and UpdateDataIO reads the item's received minus returned quantity
 * into QteMaxARecevoir. UpdateDataIO runs when the window has rendered and whenever the selected
 * item changes. The quantity validator then rejects any value outside zero to QteMaxARecevoir.
 */
using System.Windows;
using ZalteLinCommon;
using System;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using MySql.Data.MySqlClient;


namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour dxwAjModDBRET.xaml
    /// </summary>
    /// 
    public partial class dxwAjModDBRET : BaseAjMod
    {
        public dxwAjModDBRET()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Upper bound used by txtQty_Validate. It is set only by UpdateDataIO, so it stays 0 until
        /// an item has been read.
        /// </summary>
        public decimal QteMaxARecevoir { get; set; }
        
       
        public void dxwAjMod_Loaded(object sender, RoutedEventArgs e)
        {
            string sReqWhereFiltre = "";

            // In modification mode the lookup is locked and not filtered on remaining quantity. An
            // item whose received minus returned is already 0 must still appear so it can be
            // edited.
            if (EtatModifFenetre == Utility.etatModif.MODIFICATION)
            {
                sReqWhereFiltre = "ioNoOrders = " + App.noOrdersEnCours;
                LUEItemsOrder.IsEnabled = false;
            }
            else
            {
                sReqWhereFiltre = "(ioQtyReceived - ioQtyReturned) > 0 AND ioNoOrders = " + App.noOrdersEnCours;
            }

            // When adding, the lookup is asked for its first record only.
            LUEItemsOrder.AffDataTable = new AfficheDataTable_LUEItemsOrder() { sReqWHEREParDefaut = sReqWhereFiltre, GetFirstRecordOnly = EtatModifFenetre == Utility.etatModif.Ajout }; ;


            InitPageAjMod(this);

            
        }

        

        void UpdateDataIO()
        {
            if (this.EtatModifFenetre == Utility.etatModif.MODIFICATION)
            {
                if ((int)LUEItemsOrder.LookUpEditCont.EditValue != 0)
                {
                    QteMaxARecevoir = (decimal)ManipulationsDBase.GetUneRowUneColumn("SELECT (ioQtyReceived - ioQtyReturned) FROM ItemsOrder WHERE ioNoSeq = " + LUEItemsOrder.LookUpEditCont.EditValue);
                    // In modification mode the line's own quantity is added back to the limit. For
                    // example, received 10 and returned 4 with this line holding 4 gives 6, plus 4
                    // makes 10.
                    if (QteMaxARecevoir == 0)
                        QteMaxARecevoir = (decimal)txtQty.EditValue;
                    else
                        QteMaxARecevoir = QteMaxARecevoir + (decimal)txtQty.EditValue;
                }
            }
            else
            {
                if ((int)LUEItemsOrder.LookUpEditCont.EditValue != 0)
                {
                    QteMaxARecevoir = (decimal)ManipulationsDBase.GetUneRowUneColumn("SELECT (ioQtyReceived - ioQtyReturned) FROM ItemsOrder WHERE ioNoSeq = " + LUEItemsOrder.LookUpEditCont.EditValue);

                    // When adding, the quantity is prefilled with the full remaining amount.
                    txtQty.EditValue = QteMaxARecevoir;
                }
                else
                {
                    // A zero value means no item matched the filter, so the user is warned and the
                    // window closes.
                    DXMessageBox.Show(MultiLang.ml.ml_string(1785, "Il n'y a actuellement aucun item retournable dans votre sélection."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    this.Close();
                }

            }
        }

        private void LUEItemsOrder_EditValueChanged(object sender, EventArgs e)
        {
            UpdateDataIO();
        }

        private void dxwAjoutModifDBRET_ContentRendered(object sender, EventArgs e)
        {
            UpdateDataIO();
        }

        private void txtQty_Validate(object sender, DevExpress.Xpf.Editors.ValidationEventArgs e)
        {
            // The accepted range is 0 to QteMaxARecevoir inclusive. With a limit of 6, both 0 and
            // 6 pass, while 7 or -1 are rejected.
            if (QteMaxARecevoir < Convert.ToDecimal(e.Value) || Convert.ToDecimal(e.Value) < 0)
            {
                e.IsValid = false;
            }
        }


    }
}
