/*
 * Builds a page around a master grid, gcAED_CON, that feeds six child grids, one of which
 * (gcAED_INC) feeds its own child gcAED_INC_FI. InitView gives each grid its AffDataTable, linking
 * each child to its parent and the column named in sChampsLienNoSeqParent, then adds context-menu
 * entries. The check-in and check-out handlers pass the current gcAED_CON record number to App
 * helpers. The file handlers read a path column from the first selected row and start it with
 * Process.Start. On load, the page picks tabs and hides a thumbnail column on narrow screens, but
 * only on first opening; it sets the UDF group headers from DBaseRENTAREL every time.
 */
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using ZalteLinCommon;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Bars;
using System.Diagnostics;
using Xceed.Wpf.Toolkit;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour ViewConducteurs.xaml
    /// </summary>
    public partial class ViewConducteurs : BasePageView
    {
        public ViewConducteurs()
        {
            InitializeComponent();
            InitView();
        }

        public void InitView()
        {
            // The grandchild grid's data table is created and gcAED_INC_FI is registered under
            // gcAED_INC before gcAED_INC gets its own data table, so the INC grid already knows
            // its child when its table is assigned.
            gcAED_INC_FI.AffDataTable = new AfficheDataTable_INC_FI()
            {
                gcAED_Parent = gcAED_INC
            };
            gcAED_INC.ListGcAED_Child.Add(gcAED_INC_FI);

            // Child tables share one pattern: gcAED_Parent points at the master grid, and the
            // quoted string names the column that ties each child row to the parent record.
            gcAED_INC.AffDataTable = new AfficheDataTable_INC()
            {
                gcAED_Parent = gcAED_CON,
                NiveauAccesGrille = App.niveauAccesEnCours.NAEMPL_ONG_Incidents,
                sChampsLienNoSeqParent = "acNoConducteur",
                IDxwFenetreAjMod = new dxwAjModINC()
                {
                    ProvenanceAppel = Utility.FenetreDeProvenance.OnglEmploy
                }
            };
            gcAED_INC.AffDataTable.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AffDataTable_PropertyChanged);

            gcAED_FC.AffDataTable = new AfficheDataTable_FC()
            {
                gcAED_Parent = gcAED_CON,
                IDxwFenetreAjMod = new dxwAjModFC()
                {
                    ProvenanceAppel = Utility.FenetreDeProvenance.OnglEmploy
                },
                sChampsLienNoSeqParent = "fcNoConducteurs"
            };
            gcAED_FC.AffDataTable.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AffDataTable_PropertyChanged);


            gcAED_NO.AffDataTable = new AfficheDataTable_NO()
            {
                ListNomColonneACacher = new List<string>()
                {
                    "Asset","NumeroEtNomConducteur"
                },
                gcAED_Parent = gcAED_CON,
                NiveauAccesGrille = App.niveauAccesEnCours.NAEMPL_ONG_Notes,
                sChampsLienNoSeqParent = "noNoConducteurs",
            };


            gcAED_PER_ASS.AffDataTable = new AfficheDataTable_PER_ASS()
            {
                gcAED_Parent = gcAED_CON
            };
            gcAED_PER_ASS.AffDataTable.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AffDataTable_PropertyChanged);

            gcAED_DCIO.AffDataTable = new AfficheDataTable_DCIO()
            {
                ListNomColonneACacher = new List<string>()
                {
                    "NumeroEtNomConducteur"
                },
                gcAED_Parent = gcAED_CON,
                sChampsLienNoSeqParent = "dcioNoConducteurs"
            };

            gcAED_ARE.AffDataTable = new AfficheDataTable_ARE()
            {
                ListNomColonneACacher = new List<string>()
                {
                    "NumeroEtNomConducteur"
                },
                gcAED_Parent = gcAED_CON,
                NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Reservations,
                sChampsLienNoSeqParent = "areNoConducteurs",
                IDxwFenetreAjMod = new dxwAjModARE()
                {
                    ProvenanceAppel = Utility.FenetreDeProvenance.OnglEmploy
                }
            };

            // All six children are registered before gcAED_CON receives its data table, the same
            // order used for gcAED_INC above.
            gcAED_CON.ListGcAED_Child.Add(gcAED_INC);
            gcAED_CON.ListGcAED_Child.Add(gcAED_FC);
            gcAED_CON.ListGcAED_Child.Add(gcAED_PER_ASS);
            gcAED_CON.ListGcAED_Child.Add(gcAED_NO);
            gcAED_CON.ListGcAED_Child.Add(gcAED_DCIO);
            gcAED_CON.ListGcAED_Child.Add(gcAED_ARE);

            gcAED_CON.AffDataTable = new AfficheDataTable_Conducteurs();


            // The menu entry reuses the button's caption, and its IsEnabled is bound to
            // btnOuvrirFC, so the context menu is enabled exactly when the button is.
            gcAED_FC.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)),
                txtBtnOuvrirFC.Text, new Binding("IsEnabled")
                {
                    Source = btnOuvrirFC
                },
                new CustomMenuVS.MenuItemClickMethode(biOuvrirFichier_ItemClick),
                false, true);

            gcAED_INC_FI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)),
                txtBtnOuvrirINC_FI.Text, new Binding("IsEnabled")
                {
                    Source = btnOuvrirINC_FI
                },
                new CustomMenuVS.MenuItemClickMethode(biOuvrirFichierINC_FI_ItemClick),
                false, true);


            // The entry is enabled through the grid's IsAtLeastOneRecordFocused, so it turns on
            // only when a row in gcAED_PER_ASS has focus.
            gcAED_PER_ASS.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkin_32.png", UriKind.Relative)),
                "Check in", new Binding("IsAtLeastOneRecordFocused")
                {
                    Source = gcAED_PER_ASS,
                },
                new CustomMenuVS.MenuItemClickMethode(btnCheckIN_Click),
                false, false);

            //------- Menu pour les conducteurs ------------
            gcAED_CON.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkout_32.png", UriKind.Relative)),
                "Check out", new Binding("IsAtLeastOneRecordFocused")
                {
                    Source = gcAED_CON
                },
                new CustomMenuVS.MenuItemClickMethode(btnCheckOUT_Click),
                false, true);
            // The master grid gets both Check out and Check in; the Check in entry calls the same
            // btnCheckIN_Click as the gcAED_PER_ASS menu.
            gcAED_CON.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkin_32.png", UriKind.Relative)),
                "Check in", new Binding("IsAtLeastOneRecordFocused")
                {
                    Source = gcAED_CON,
                },
                new CustomMenuVS.MenuItemClickMethode(btnCheckIN_Click),
                false, false);

        }

        private void btnCheckOUT_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The current master record number is passed as the target, and both grids are given
            // so the helper can work on them.
            App.CheckOUTFromGcAED(gcAED_PER_ASS, null, gcAED_CON.NoSeqEnCours, gcAED_CON);
        }

        private void btnCheckIN_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A NoSeqEnCours of 0 means no master record is current, so the else branch falls back
            // to the simpler overload.
            if (gcAED_CON.NoSeqEnCours != 0)
            {
                List<int> liste = new List<int>();

                // Collects assNoSeq for every TAM_Assets row whose assCheckedOutTo equals the
                // current number. For example, if the current number is 12, this returns the
                // assets checked out to 12, and that list is handed to CheckINFromGcAED.
                liste = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("assNoSeq", "TAM_Assets", "assCheckedOutTo = " + gcAED_CON.NoSeqEnCours);

                int NoSeqConChk = gcAED_CON.NoSeqEnCours;
                App.CheckINFromGcAED(gcAED_PER_ASS, NoSeqConChk, gcAED_CON, liste);
            }
            else
            {
                // Without a master record, the asset grid view is refreshed only if it has a
                // current row; the single-argument overload is then called either way.
                if (gcAED_PER_ASS.NoSeqEnCours != 0)
                    gcAED_PER_ASS.View_gridCont.RefreshView();
                App.CheckINFromGcAED(gcAED_PER_ASS);
            }
        }

        private void biOuvrirFichier_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            // The menu handlers and the button handlers for both file grids share OuvrirFichier
            // and differ only in the grid and path column, fcChemin or fiChemin.
            OuvrirFichier(gcAED_FC, "fcChemin");
        }

        private void biOuvrirFichierINC_FI_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            OuvrirFichier(gcAED_INC_FI, "fiChemin");
        }

        private void AffDataTable_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        private void LayoutItem_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The check compares exact types, so only a click whose source is a LayoutItem itself,
            // not one of its children or a derived type, opens the label editor.
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
            {
                Utility.EditNomChampsLabelUDF(sender);
            }
        }

        private void lgUDFGR_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same exact-type check for the group box; this overload also receives the master
            // table's LCD.
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.GroupBox))
            {
                Utility.EditNomChampsLabelUDF(sender, gcAED_CON.AffDataTable.LCD);
            }
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ViewLoaded();
        }

        private void ViewLoaded()
        {
            // The width comes from the primary screen, not from the screen the window is on.
            System.Drawing.Rectangle screenBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // Tab selection and column hiding run only on the first opening of the app, so later
            // loads keep whatever tabs the user chose.
            if (Utility.IsPremiereOuvertureApp)
            {
                ltgAutreTabs.SelectedTabIndex = 0;
                ltgInfoGenerales.SelectedTabIndex = 0;
                // The limit includes 1366, so a 1366×768 screen hides the thumbnail column, while
                // a 1920-wide screen keeps it.
                if (screenBounds.Width <= 1366)
                {
                    gcAED_CON.GridCont.Columns["coFichierPhotoThumbnail"].Visible = false;
                }
            }

            // The eight group headers are reloaded on every load, so label changes show up the
            // next time the page loads.
            lgUDFGR1.Header = DBaseRENTAREL.rcLabelUDF1_CO;
            lgUDFGR2.Header = DBaseRENTAREL.rcLabelUDF2_CO;
            lgUDFGR3.Header = DBaseRENTAREL.rcLabelUDF3_CO;
            lgUDFGR4.Header = DBaseRENTAREL.rcLabelUDF4_CO;
            lgUDFGR5.Header = DBaseRENTAREL.rcLabelUDF5_CO;
            lgUDFGR6.Header = DBaseRENTAREL.rcLabelUDF6_CO;
            lgUDFGR7.Header = DBaseRENTAREL.rcLabelUDF7_CO;
            lgUDFGR8.Header = DBaseRENTAREL.rcLabelUDF8_CO;
        }
        private void btnOuvrirFC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OuvrirFichier(gcAED_FC, "fcChemin");
        }
        /// <summary>
        /// Takes the path from the first handle that GetSelectedRowHandles returns, even if several
        /// rows are selected. If nothing is selected, the method does nothing.
        /// </summary>
        private void OuvrirFichier(GridControlAddEditDelVSComm gcAED, string nomChampsChemin)
        {
            int[] indexArray = gcAED.View_gridCont.DataControl.GetSelectedRowHandles();
            string chemin = "";
            if (indexArray.Count() > 0)
            {
                // The cell value is cast straight to string, so the column must hold text or null.
                chemin = (string)gcAED.GridCont.GetCellValue(indexArray[0], nomChampsChemin);

                try
                {
                    // Process.Start opens the path with its associated program. Any exception is
                    // caught and shown to the user as a message that includes the path.
                    Process.Start(chemin);
                }
                catch
                {
                    DXMessageBox.Show($"{Traduction.sImpossibleOuvrirFichier} {chemin}");
                }
            }
            else
                chemin = "";

        }

        /// <summary>
        /// Same as the INC_FI context-menu handler, so the button and the menu entry open the same
        /// file.
        /// </summary>
        private void btnOuvrirINC_FI_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OuvrirFichier(gcAED_INC_FI, "fiChemin");
        }
    }
}
