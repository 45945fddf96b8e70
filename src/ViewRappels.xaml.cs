/*
 * Shows alerts in a grid and lets the user act on them through context-menu entries, a button and
 * row double-clicks. InitView sets the grid's data table and adds three context-menu actions:
 * ordering parts, editing the alert's source record and editing comments. Editing the source reads
 * the focused alert's type code and linked keys from the Alertes table. It then picks an editor by
 * that code, opens it through Utility.EditRec and refreshes the grid on that alert. Ordering parts
 * collects part numbers from the selected inventory alerts and passes them, with the first
 * selected alert's sequence number, to App.OrderPartsFromListPI.
 */
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using ZalteLinCommon;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Bars;
using System.Windows.Data;

namespace Tool_Asset_Manager
{
    public partial class ViewRappels : BasePageView
    {
        public ViewRappels()
        {
            InitializeComponent();
            // InitView runs after InitializeComponent because it uses gcAED_RAPP, the grid created
            // from XAML.
            InitView();
        }

        // Méthode pour initialiser l'affichage des composants
        public void InitView()
        {
            // Sets the grid's data source; biOrderParts later reads the seq field name from this
            // table's LCD, so the table must be assigned before any ordering.
            gcAED_RAPP.AffDataTable = new AfficheDataTable_Alertes_TOUTES() { sChampsLienNoSeqParent = "" };

            // commander des pièces - inventaire
            gcAED_RAPP.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/orders_32_or.png",UriKind.Relative)), MultiLang.ml.ml_string(1888, "Commander les pièces sélectionnées"), new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_RAPP }, biOrderParts, true, true);

            // aller éditer la source du rappel
            gcAED_RAPP.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/EventsLog_32_or.png", UriKind.Relative)), txtBtnEditerSourceRAPP.Text, new Binding("IsAtLeastOneFocusedRow") { Source = gcAED_RAPP }, editerSourceRappel, false, false);

            // modification du commentaire
            gcAED_RAPP.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Edit_32.png", UriKind.Relative)), Traduction.sModifierLesCommentaires, new Binding("IsAtLeastOneRecordFocused") { Source = gcAED_RAPP }, biEditComments_ItemClick, false, true);
        }

        // Modification des commentaires
        void biEditComments_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Hands the whole grid to the shared helper; the double-click handler calls the same
            // helper for the alComments column.
            Utility.EditCommentsAlertes(gcAED_RAPP);
        }

        private void biAnnulerRappel_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// A double-click picks its action by the column hit: the alComments column edits comments,
        /// while any other column, or a hit with no column, opens the source record.
        /// </summary>
        private void gcAED_RAPP_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // si l'utilisateur sélectionne le commentaire pour modifier un commentaire
            if (e.HitInfo.Column != null && e.HitInfo.Column.FieldName == "alComments")
            {
                Utility.EditCommentsAlertes(gcAED_RAPP);
            }
            // Sinon, on édite l'enregistrement parent
            else
            {
                editerSourceRappel(sender, e);
            }
        }

        // edit record source of alert
        void editerSourceRappel(object sender, EventArgs e)
        {
            // Takes EventArgs so it can serve as a context-menu callback, a button handler and the
            // double-click fallback alike; the focused row's alNoSeq keys every lookup below and
            // the final refresh.
            Int32 iNoSeq = (Int32)gcAED_RAPP.GridCont.GetFocusedRowCellValue("alNoSeq");
            // Each read is a separate single-value query on the same Alertes row; the type code
            // selects the editor and the three keys below supply the record to open.
            String sAlTypeAlerte = (string)ManipulationsDBase.GetUneRowUneColumn("alTypeAlerte", "Alertes", "alNoSeq = " + iNoSeq);
            // alProvNoSeq is the key used for the TAMENT, TAMNO and INVENT codes.
            Int32 idProvenance = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("alProvNoSeq", "Alertes", "alNoSeq = " + iNoSeq));
            // alNoAssets keys the asset editor for ASSRET and the UDF1AS to UDF8AS codes.
            Int32 alNoAssets = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("alNoAssets", "Alertes", "alNoSeq = " + iNoSeq));
            // alNoConducteur keys the Conducteur editor for the UDF1CO to UDF8CO codes.
            Int32 alNoCond = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("alNoConducteur", "Alertes", "alNoSeq = " + iNoSeq));
            // Stays null when the type code matches no case; then no editor opens, but the grid is
            // still refreshed.
            IDxwAjMod dxWin = null;
            // Each case pairs an editor window with an entity type, one of the keys read above and
            // the field to focus, which is the date or quantity field tied to that alert type.
            switch (sAlTypeAlerte)
            {
                // For example, an ASSRET alert with alNoAssets 42 opens dxwAjModASS on TAM_Assets
                // record 42 with focus on assDueReturnDate.
                case "ASSRET":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assDueReturnDate", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                // The eight asset UDF codes differ only in which assUDFn_DateExpire field receives
                // focus.
                case "UDF1AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF1_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                case "UDF2AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF2_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                case "UDF3AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF3_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                case "UDF4AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF4_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                case "UDF5AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF5_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                case "UDF6AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF6_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                case "UDF7AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF7_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                case "UDF8AS":
                    dxWin = new dxwAjModASS();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "assUDF8_DateExpire", typeObj: typeof(TAM_Assets), iNoSeq: alNoAssets, isReadOnly: false);
                    break;

                // TAMENT and TAMNO use alProvNoSeq rather than alNoAssets, opening the
                // TAM_ServicesAssets or TAM_AssetNotes row whose key is stored there.
                case "TAMENT":
                    dxWin = new dxwAjModSV();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "svDescription", typeObj: typeof(TAM_ServicesAssets), iNoSeq: idProvenance, isReadOnly: false);
                    break;

                case "TAMNO":
                    dxWin = new dxwAjModNO();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "noDateRappel", typeObj: typeof(TAM_AssetNotes), iNoSeq: idProvenance, isReadOnly: false);
                    break;


                // The eight Conducteur UDF codes all use alNoConducteur and focus the matching
                // coUDFn_DateExpire field.
                case "UDF1CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF1_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                case "UDF2CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF2_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                case "UDF3CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF3_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                case "UDF4CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF4_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                case "UDF5CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF5_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                case "UDF6CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF6_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                case "UDF7CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF7_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                case "UDF8CO":
                    dxWin = new dxwAjModCON();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "coUDF8_DateExpire", typeObj: typeof(Conducteur), iNoSeq: alNoCond, isReadOnly: false);
                    break;

                // INVENT opens the Pieces record from alProvNoSeq with focus on piQteEnMain;
                // biOrderParts filters on this same type code.
                case "INVENT":
                    dxWin = new dxwAjModPieces();
                    Utility.EditRec(dxWin, gridCont: gcAED_RAPP.View_gridCont, sChampFocus: "piQteEnMain", typeObj: typeof(Pieces), iNoSeq: idProvenance, isReadOnly: false);
                    break;
            }

            // Runs after the switch whatever the type code, reloading the view and reselecting the
            // alert by iNoSeq with the RowFond selection mode.
            gcAED_RAPP.View_gridCont.RefreshView(iNoSeq, Utility.typeSelectionView.RowFond);
        }

        private void btnEditerSourceRAPP_Click(object sender, RoutedEventArgs e)
        {
            // The button shares the context-menu path, so both act on the focused row only.
            editerSourceRappel(sender, e);
        }

        // pour commander des pièces à partir des rappels
        void biOrderParts(object sender, ItemClickEventArgs e)
        {
            // init liste des numéros de pièces
            List<int> liNoSeqPieces = new List<int>();

            // init liste des noseq d'enregistrement d'alertes sélectionnée
            List<int> liNoSeq = gcAED_RAPP.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_RAPP.AffDataTable.LCD.GetNomChampsNoSeq());
            // Sequence numbers come from the selected rows, using the seq field name of the grid's
            // data table; with nothing selected the method ends before any ordering call.
            if (liNoSeq.Count == 0) return;  // si pas d'enregistrements d'alertes sélectionnées, pas d'invenaire de pièces à commander

            // Pour chacune des alertes d'inventaire sélectionnées
            foreach (int iSeqAlerte in liNoSeq)
            {
                // Each selected alert is loaded again by its seq number so its type and part
                // number can be checked.
                Alertes rappel = new Alertes(iSeqAlerte);
                // Only INVENT alerts with a positive ALNoPieces contribute; for example, selecting
                // alerts 5 (INVENT, part 12), 6 (TAMNO) and 7 (INVENT, part 0) yields [12]. The
                // list goes to App.OrderPartsFromListPI even if it ends up empty, together with
                // the grid and the first selected alert's seq number.
                if (rappel.ALNoPieces > 0 && rappel.ALTypeAlerte == "INVENT")
                {
                    // ajouter la pièce à la liste de commande d'inventaire
                    liNoSeqPieces.Add(rappel.ALNoPieces);
                }
            }

            // appeler la fonction de commande de pièces, en passant la liste de noseq pièces
            App.OrderPartsFromListPI(liNoSeqPieces, gcAED_RAPP, liNoSeq[0]);
        }
    }
}
