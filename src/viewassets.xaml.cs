/*
 * Runs the asset screen. A main asset grid (gcAED_Main) has nine tab grids registered as its
 * children, and four tree views filter it. The constructor gathers the layout panels and then
 * creates or applies the saved panel-visibility XML. Before that, InitView wires the grids: it
 * sets a first-use data-table callback, builds the context menus, hooks the barcode check-out and
 * check-in delegates, and can start a refresh timer. ViewLoaded finishes the setup each time the
 * control is loaded. Buttons and menu items call shared routines for receipts, maintenance
 * actions, alert navigation, duplication and check-out/in; most of them read the selected or
 * focused rows, query or update the database, and then reload the affected grids.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.XtraReports.UI;
using MultiLang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ZalteLinCommon;
using Rectangle = System.Drawing.Rectangle;
using Screen = System.Windows.Forms.Screen;

namespace Tool_Asset_Manager
{
    /// <summary>
    /// Logique d'interaction pour ViewAssets.xaml
    /// </summary>
    public partial class ViewAssets : BasePageView
    {
        /// <summary>
        /// Layout panels found among the view's logical children. Each panel's Name becomes part of
        /// an attribute key in the visibility XML, so a renamed panel no longer matches its saved
        /// attribute.
        /// </summary>
        public List<LayoutPanel> ListLP { get; set; } 

        public ViewAssets()
        {
            // InitializeComponent has to come first: InitView and the panel scan both use the
            // named elements it creates from the XAML.
            this.InitializeComponent();
            InitView();

            ListLP = Utility.GetLogicalChildCollection<LayoutPanel>(this); //à faire avant lancement de la fonction XML...

            // If the visibility file does not exist, it is rebuilt with every panel marked
            // visible. If it does exist, the flag saved for each panel is applied.
            if (!System.IO.File.Exists(string.Format("{0}\\{1}", App.configXMLFilesPath, "config_lpvisibility_ve.xml") ))  
            {
                //init comme si c'était la première fois si le fichier est détruit pour une raison X:
                if (!System.IO.Directory.Exists(App.programDataRENTARELFolderPath))
                {
                    // Missing folders are created before the writer opens the file, because
                    // XmlWriter.Create cannot create directories.
                    System.IO.Directory.CreateDirectory(App.programDataRENTARELFolderPath);
                }
                if (!System.IO.Directory.Exists(App.configXMLFilesPath))
                {
                    System.IO.Directory.CreateDirectory(App.configXMLFilesPath);
                }
                // The whole file is one Application element whose attributes hold the settings.
                // For example, a panel named lpNO gets lpNO_IsVisible="1", next to
                // DontShowSelTabAtLaunch="0".
                using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(string.Format("{1}{0}", "config_lpvisibility_ve.xml", App.configXMLFilesPath)))
                {
                    // Nothing is changed on the panels in this branch, so on a fresh file every
                    // panel keeps the open or closed state its XAML gave it.
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("Application");
                    xmlWriter.WriteAttributeString("DontShowSelTabAtLaunch", "0");
                    foreach (var item in ListLP)
                    {
                        xmlWriter.WriteAttributeString(item.Name + "_IsVisible", "1");
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                    xmlWriter.Close();
                }
            }
            else
            {
                string sValeurXML = "";
                foreach (var item in ListLP)
                {
                    sValeurXML = Utility.GetXmlAttr(App.configXMLFilesPath, "config_lpvisibility_ve.xml", "Application", item.Name + "_IsVisible", null);
                    // A value of "1" pins the panel open with no close button, and "0" closes it
                    // while leaving it closable. Any other value returned for the attribute leaves
                    // the panel as the XAML defined it.
                    if (sValeurXML == "1")
                    {
                        item.AllowClose = false;
                        item.Closed = false;
                    }
                    else if (sValeurXML == "0")
                    {
                        item.AllowClose = true;
                        item.Closed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the main grid on each tick while the settings' automatic refresh is on, trying
        /// to keep the currently focused asset selected.
        /// </summary>
        void refGridTimer_Tick(object sender, EventArgs e)
        {
            // The setting is read on every tick, so switching it off stops the reloading without
            // touching the timer, and switching it back on resumes it at the next tick.
            if (DBaseRENTAREL.bRefreshMainGridAuto_TAM)
                gcAED_Main.View_gridCont.RefreshView(gcAED_Main.NoSeqEnCours);
        }

        public void InitView()
        {
            // Every add/edit/delete grid in the logical tree receives SetADTOnGcAED as its
            // FonctionSetADT callback, child grids that are not listed below included. For grids
            // that already have an AffDataTable, such as gcAED_Main, the callback returns at once.
            List<GridControlAddEditDelVSComm> ListGcAED = Utility.GetLogicalChildCollection<GridControlAddEditDelVSComm>(this);
            foreach (var item in ListGcAED)
            {
                item.FonctionSetADT = SetADTOnGcAED;
            }

            // Registers the nine tab grids in the main grid's child list. When SetADTOnGcAED
            // configures each of them, it also names gcAED_Main as its gcAED_Parent.
            gcAED_Main.ListGcAED_Child.Add(gcAED_ENT);
            gcAED_Main.ListGcAED_Child.Add(gcAED_PROG_ENT);
            gcAED_Main.ListGcAED_Child.Add(gcAED_PI);
            gcAED_Main.ListGcAED_Child.Add(gcAED_FA);
            gcAED_Main.ListGcAED_Child.Add(gcAED_RAPP);
            gcAED_Main.ListGcAED_Child.Add(gcAED_NO);
            gcAED_Main.ListGcAED_Child.Add(gcAED_DCIO);
            gcAED_Main.ListGcAED_Child.Add(gcAED_ARE);
            gcAED_Main.ListGcAED_Child.Add(gcAED_INC);

            // The main grid's data table is assigned here, up front, unlike the tab grids, which
            // get theirs through the callback the first time it runs for them.
            gcAED_Main.AffDataTable = new AfficheDataTable_ASS();

            // All four tree views that filter the main grid start without a search panel, and
            // three of them hide their note column.
            tvAED_Chantier.AffDataTable = new AfficheDataTable_SCH()
            {
                ListNomColonneACacher = new List<string> { "schNote" }
                ,ShowSearchPanelOnFirstLoad = false
            };
            tvAED_Localisation.AffDataTable = new AfficheDataTable_SLI()
            {
                ListNomColonneACacher = new List<string> { "sliNote" }
                , ShowSearchPanelOnFirstLoad = false
            };
            tvAED_GroupeArticle.AffDataTable = new AfficheDataTable_GA()
            {
                ListNomColonneACacher = new List<string> { "gaNote" }
                , ShowSearchPanelOnFirstLoad = false
            };
            tvAED_AssetType.AffDataTable = new AfficheDataTable_SAT()
            {
                ShowSearchPanelOnFirstLoad = false
            };

            // Each InsertCustomContextMenu call adds a menu item whose enabled state is bound
            // either to a button's IsEnabled or to the grid's IsAtLeastOneRecordFocused, so a menu
            // item and its button stay in step. Several items reuse the button's own click
            // handler.
            gcAED_RAPP.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/EventsLog_32_or.png", UriKind.Relative)), this.txtBtnEditerSourceRAPP.Text
                , new Binding("IsEnabled") { Source = this.btnEditerSourceRAPP }, this.btnEditerSourceRAPP_Click, bBeginGroup: false, bAjouterAuChoix: false);
            gcAED_RAPP.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)), this.txtBtnAfficherSourceRAPP.Text
                , new Binding("IsEnabled") { Source = this.btnAfficherSourceRAPP }, this.btnAfficherSourceRAPP_Click, bBeginGroup: false, bAjouterAuChoix: false);
            gcAED_RAPP.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Edit_32.png", UriKind.Relative)), Traduction.sModifierLesCommentaires
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_RAPP }, this.biEditComments_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);

            //-------
            gcAED_PROG_ENT.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/list_32_or.png", UriKind.Relative)), Traduction.sAjouterUneListeDEntretiens
                , new Binding("IsEnabled") { Source = this.btnAnnulerEntretien }, this.biAjoutListeEnt_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            // This item and the add-list item above are both bound to btnAnnulerEntretien's
            // IsEnabled, so they are available exactly when cancelling is.
            gcAED_PROG_ENT.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Edit_32.png", UriKind.Relative)), ml.ml_string(1762, "Modifier la date de prochain entretien")
                , new Binding("IsEnabled") { Source = this.btnAnnulerEntretien }, this.biMettreAJourProchainEntretien_ItemClick);
            gcAED_PROG_ENT.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Undo_32.png", UriKind.Relative)), this.txtBtnAnnulerEntretien.Text
                , new Binding("IsEnabled") { Source = this.btnAnnulerEntretien }, this.biAnnulerEntret_ItemClick, bBeginGroup: false, bAjouterAuChoix: false);
            gcAED_PROG_ENT.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Submit_32.png", UriKind.Relative)), this.txtBtnEntretienComplete.Text
                , new Binding("IsEnabled") { Source = this.btnEntretienComplete }, this.biEntretComplete_ItemClick);
            //-------

            //-------
            gcAED_PI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)), this.txtBtnMontrerSource.Text
                , new Binding("IsEnabled") { Source = this.btnMontrerSource}, this.biMontrerSourcePiecesUtilisees_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            //-------

            //-------
            gcAED_FA.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)), this.txtBtnOuvrirFA.Text
                , new Binding("IsEnabled") { Source = this.btnOuvrirFV }, this.biOuvrirFichier_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            //-------

            //-------
            gcAED_ENT_FENT.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)), this.txtBtnOuvrirFA.Text
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_ENT_FENT}, this.biOuvrirFichierENT_FENT_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            //-------

            //-------
            gcAED_INC_FI.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/open_file_128_or.png", UriKind.Relative)), this.txtBtnOuvrirINC_FI.Text
                , new Binding("IsEnabled") { Source = this.btnOuvrirINC_FI }, this.biOuvrirFichierINC_FI_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            //-------

            gcAED_DCIO.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/PrintDirect.png", UriKind.Relative))
                , Traduction.sImpressionRapide + " (" + Traduction.sRecuPourRetourDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_DCIO }, this.biPrintRecuRetourArticles_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            // The check-in/out detail grid offers each receipt in a quick-print variant and a
            // preview variant. Their handlers first check that the focused detail row goes in the
            // matching direction.
            gcAED_DCIO.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Print.png", UriKind.Relative))
                , Traduction.sApercuAvantImpression + " (" + Traduction.sRecuPourRetourDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_DCIO }, this.biShowRecuRetourArticles_ItemClick, bBeginGroup: false, bAjouterAuChoix: false);
            gcAED_DCIO.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/PrintDirect.png", UriKind.Relative))
                , Traduction.sImpressionRapide + " (" + Traduction.sRecuPourPretDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_DCIO }, this.biPrintRecuPretArticles_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            gcAED_DCIO.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Print.png", UriKind.Relative))
                , Traduction.sApercuAvantImpression + " (" + Traduction.sRecuPourPretDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_DCIO }, this.biShowRecuPretArticles_ItemClick, bBeginGroup: false, bAjouterAuChoix: false);

            // On the main grid the same receipts are resolved from the focused asset's most recent
            // transaction in that direction, not from a detail row the user picked.
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/PrintDirect.png", UriKind.Relative))
                , Traduction.sImpressionRapide + " (" + Traduction.sDernierRecuPourRetourDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.biPrintRecuRetourArticlesMain_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Print.png", UriKind.Relative))
                , Traduction.sApercuAvantImpression + " (" + Traduction.sDernierRecuPourRetourDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.biShowRecuRetourArticlesMain_ItemClick, bBeginGroup: true, bAjouterAuChoix: false);
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/PrintDirect.png", UriKind.Relative))
                , Traduction.sImpressionRapide + " (" + Traduction.sDernierRecuPourPretDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.biPrintRecuPretArticlesMain_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Print.png", UriKind.Relative))
                , Traduction.sApercuAvantImpression + " (" + Traduction.sDernierRecuPourPretDArticles + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.biShowRecuPretArticlesMain_ItemClick, bBeginGroup: true, bAjouterAuChoix: false);
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/PrintDirect.png", UriKind.Relative))
                , Traduction.sImpressionRapide + " (" + Traduction.sArticle + " " + Traduction.sDetail + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.biPrintDetailArticles_ItemClick, bBeginGroup: false, bAjouterAuChoix: true);
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Print.png", UriKind.Relative))
                , Traduction.sApercuAvantImpression + " (" + Traduction.sArticle + " " + Traduction.sDetail + ")"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.biShowDetailArticles_ItemClick, bBeginGroup: true, bAjouterAuChoix: false);
            // Duplication follows the enabled state of the main grid's edit button.
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Duplicate_48.png", UriKind.Relative))
                , Traduction.sDupliquer
                , new Binding("IsEnabled") { Source = this.gcAED_Main.BtnEdit }, this.biDuplicateASS_ItemClick, bBeginGroup: true, bAjouterAuChoix: false);
            // The check-out and check-in items reuse the button handlers, so the menu and the
            // buttons behave the same.
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkout_32.png", UriKind.Relative))
                , "Check out"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.btnCheckOUT_Click, bBeginGroup: false, bAjouterAuChoix: false);
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/chkin_32.png", UriKind.Relative))
                , "Check in"
                , new Binding("IsAtLeastOneRecordFocused") { Source = this.gcAED_Main }, this.btnCheckIN_Click, bBeginGroup: false, bAjouterAuChoix: false);
            //-------
            gcAED_Main.InsertCustomContextMenu(new BitmapImage(new Uri("/Resources/Submit_32.png", UriKind.Relative))
                , ml.ml_string(1763,"Modifier la localisation d'inventaire")
                , new Binding("IsEnabled") { Source = this.gcAED_Main.BtnEdit}, this.biSetLocation, bBeginGroup: false, bAjouterAuChoix: true);
            //-------

            this.gcAED_Main.MethodDoCheckOUT_TAM = doCheckOutFromBarcodeScan;
            // With these delegates the main grid can pass a scanned asset number to a single-asset
            // check-out or check-in, whatever rows are selected.
            this.gcAED_Main.MethodDoCheckIN_TAM = doCheckInFromBarcodeScan;

            // With automatic refresh configured, the asset grid reloads every 5 seconds while the
            // setting is checked; the timer is local and never stopped, so it lives as long as its
            // Tick subscription keeps it.
            if (App.bCustSetup_RefGridAuto)
            {
                DispatcherTimer refGridTimer = new DispatcherTimer();
                refGridTimer.Tick += new EventHandler(refGridTimer_Tick);
                refGridTimer.Interval = new TimeSpan(0, 0, 0, 5, 0);
                refGridTimer.Start();
            }
        }

        /// <summary>
        /// Sets the inventory location on every selected asset to the one chosen in the dialog,
        /// when the dialog is closed with OK.
        /// </summary>
        private void biSetLocation(object sender, ItemClickEventArgs e)
        {
            dxwSelLocation dw = new dxwSelLocation();
            if (dw.ShowDialog() == true)
                Utility.UpdateChampIntOfSelectedRowsGcAED(gcAED_Main, "assNoSF_LocalisationsInv", dw.NoSeqLocalisationSel);
        }

        /// <summary>
        /// Callback that gives an add/edit/delete grid its data table the first time it is needed.
        /// It returns at once if the grid already has one. Otherwise the grid's name picks a block,
        /// and each block runs only while firstInitGcAEDDone is false on the grid passed in. For
        /// parent/child pairs, asking for either member sets up both: gcAED_ENT and
        /// gcAED_DETAIL_ENT each build gcAED_ENT, gcAED_DETAIL_ENT and gcAED_ENT_FENT. A name with
        /// no block leaves that grid without a data table.
        /// </summary>
        private bool SetADTOnGcAED(GridControlAddEditDelVSComm gcAED)
        {
            if (gcAED.AffDataTable != null)
                return true;

            if ((gcAED.Name == "gcAED_DETAIL_ENT" || gcAED.Name == "gcAED_ENT") && !gcAED.firstInitGcAEDDone)
            {
                // The children get their data tables and are added to gcAED_ENT's child list
                // before the parent's own AffDataTable is assigned. Each child names gcAED_ENT as
                // its parent and starts without a search panel.
                gcAED_DETAIL_ENT.AffDataTable = new AfficheDataTable_DETAIL_ENT()
                {
                    gcAED_Parent = gcAED_ENT
                    , ShowSearchPanelOnFirstLoad = false
                };
                gcAED_ENT_FENT.AffDataTable = new AfficheDataTable_ENT_FENT()
                {
                    gcAED_Parent = gcAED_ENT
                    , ShowSearchPanelOnFirstLoad = false
                };
                gcAED_ENT.ListGcAED_Child.Add(gcAED_DETAIL_ENT);
                gcAED_ENT.ListGcAED_Child.Add(gcAED_ENT_FENT);

                // Hides the Asset column and uses dxwAjModENT, marked with
                // FenetreDeProvenance.FicheAsset, as its IDxwFenetreAjMod window, in the same way
                // as the PROG_ENT, ARE, PI and INC blocks.
                gcAED_ENT.AffDataTable = new AfficheDataTable_ENT()
                {
                    ListNomColonneACacher = new List<string> { "Asset" }
                    , gcAED_Parent = gcAED_Main
                    , IDxwFenetreAjMod = new dxwAjModENT { ProvenanceAppel = Utility.FenetreDeProvenance.FicheAsset }
                };
            }

            // Programmed maintenance follows the same order with a single child: the detail grid
            // is configured and registered first, then the parent with dxwAjModSV.
            if ((gcAED.Name == "gcAED_DETAIL_PROG_ENT" || gcAED.Name == "gcAED_PROG_ENT") && !gcAED.firstInitGcAEDDone)
            {
                gcAED_DETAIL_PROG_ENT.AffDataTable = new AfficheDataTable_DETAIL_PROG_ENT()
                {
                    gcAED_Parent = gcAED_PROG_ENT
                    , ShowSearchPanelOnFirstLoad = false
                };
                gcAED_PROG_ENT.ListGcAED_Child.Add(gcAED_DETAIL_PROG_ENT);

                gcAED_PROG_ENT.AffDataTable = new AfficheDataTable_SV()
                {
                    ListNomColonneACacher = new List<string> { "Asset" }
                    , gcAED_Parent = gcAED_Main
                    , IDxwFenetreAjMod = new dxwAjModSV { ProvenanceAppel = Utility.FenetreDeProvenance.FicheAsset }
                };
            }

            if (gcAED.Name == "gcAED_DCIO" && !gcAED.firstInitGcAEDDone)
            {
                // sChampsLienNoSeqParent is set to dcioNoAssets, the column the receipt queries
                // below compare with the main grid's asset number. ARE, INC, FA, RAPP and NO each
                // set their own such column, while ENT, PROG_ENT and PI set none.
                gcAED_DCIO.AffDataTable = new AfficheDataTable_DCIO()
                {
                    ListNomColonneACacher = new List<string> { "Asset" }
                    , gcAED_Parent = gcAED_Main
                    , sChampsLienNoSeqParent = "dcioNoAssets"
                };
            }

            if (gcAED.Name == "gcAED_ARE" && !gcAED.firstInitGcAEDDone)
            {
                // NiveauAccesGrille takes App.niveauAccesEnCours.NAASS_ONG_Reservations here; the
                // INC and NO blocks pass their own NAASS_ONG_ member in the same property.
                gcAED_ARE.AffDataTable = new AfficheDataTable_ARE()
                {
                    ListNomColonneACacher = new List<string> { "Asset" }
                    , gcAED_Parent = gcAED_Main
                    , NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Reservations
                    , sChampsLienNoSeqParent = "areNoAssets"
                    , IDxwFenetreAjMod = new dxwAjModARE { ProvenanceAppel = Utility.FenetreDeProvenance.FicheAsset }
                };
            }

            if (gcAED.Name == "gcAED_PI" && !gcAED.firstInitGcAEDDone)
            {
                // Parts keep every column visible and set no sChampsLienNoSeqParent, unlike most
                // of the other tab grids.
                gcAED_PI.AffDataTable = new AfficheDataTable_PI_ENT()
                {
                    gcAED_Parent = gcAED_Main
                    , IDxwFenetreAjMod = new dxwAjModPieces { ProvenanceAppel = Utility.FenetreDeProvenance.FicheAsset }
                };

            }

            if ((gcAED.Name == "gcAED_INC_FI" || gcAED.Name == "gcAED_INC") && !gcAED.firstInitGcAEDDone)
            {
                gcAED_INC_FI.AffDataTable = new AfficheDataTable_INC_FI()
                {
                    gcAED_Parent = gcAED_INC
                    , ShowSearchPanelOnFirstLoad = false
                };
                gcAED_INC.ListGcAED_Child.Add(gcAED_INC_FI);

                gcAED_INC.AffDataTable = new AfficheDataTable_INC()
                {
                    ListNomColonneACacher = new List<string> { "Asset" }
                    , gcAED_Parent = gcAED_Main
                    , NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Incidents
                    , sChampsLienNoSeqParent = "acNoAssets"
                    , IDxwFenetreAjMod = new dxwAjModINC { ProvenanceAppel = Utility.FenetreDeProvenance.FicheAsset }
                };
            }

            if (gcAED.Name == "gcAED_FA" && !gcAED.firstInitGcAEDDone)
            {
                gcAED_FA.AffDataTable = new AfficheDataTable_FA()
                {
                    gcAED_Parent = gcAED_Main
                    , sChampsLienNoSeqParent = "faNoAssets"
                };
            }

            if (gcAED.Name == "gcAED_RAPP" && !gcAED.firstInitGcAEDDone)
            {
                // Hides four columns here (the asset and the type, status and location
                // descriptions) instead of only Asset as in the other tab grids.
                gcAED_RAPP.AffDataTable = new AfficheDataTable_Alertes_ASS()
                {
                    ListNomColonneACacher = new List<string> { "Asset", "sasDescription", "satDescription", "sliDescription" }
                    , gcAED_Parent = gcAED_Main
                    , sChampsLienNoSeqParent = "alNoAssets"
                };

            }

            if (gcAED.Name == "gcAED_NO" && !gcAED.firstInitGcAEDDone)
            {
                gcAED_NO.AffDataTable = new AfficheDataTable_NO()
                {
                    ListNomColonneACacher = new List<string> { "Asset", "NumeroEtNomConducteur" }
                    , gcAED_Parent = gcAED_Main
                    , NiveauAccesGrille = App.niveauAccesEnCours.NAASS_ONG_Notes
                    , sChampsLienNoSeqParent = "noNoAssets"
                };
            }

            // True is returned whether or not any block matched, so callers cannot tell from the
            // result whether a data table was built.
            return true;
        }


            /// <summary>
            /// Quick-prints the "IN" receipt for the focused asset's latest IN transaction. A
            /// lookup result of 0 means the user has already been warned, so nothing is printed.
            /// </summary>
            private void biPrintRecuRetourArticlesMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_Main("IN");
            if (iNoSeqLTA != 0)
            {
                // The ixderel setup uses its own receipt report; every other setup uses the
                // standard one.
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.PrintReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.PrintReport();
                }
            }

        }

        /// <summary>
        /// Preview counterpart of the handler above: same lookup and same report choice, but
        /// ShowReport instead of PrintReport.
        /// </summary>
        private void biShowRecuRetourArticlesMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_Main("IN");
            if (iNoSeqLTA != 0)
            {
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.ShowReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.ShowReport();
                }
            }
        }

        /// <summary>
        /// Uses the focused gcAED_DCIO detail row instead of the asset's history; the lookup
        /// rejects a row whose transaction is not an IN.
        /// </summary>
        private void biPrintRecuRetourArticles_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_DCIO("IN");
            if (iNoSeqLTA != 0)
            {
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.PrintReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.PrintReport();
                }
            }
        }

        /// <summary>
        /// Preview of the "IN" receipt for the focused detail row, with the same direction check as
        /// the print variant.
        /// </summary>
        private void biShowRecuRetourArticles_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_DCIO("IN");
            if (iNoSeqLTA != 0)
            {
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.ShowReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "IN");
                    xrDoc.ShowReport();
                }
            }
        }

        /// <summary>
        /// Produces one detail report for each selected main-grid row, not only the focused one. An
        /// asset number of 0 is skipped.
        /// </summary>
        private void biPrintDetailArticles_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> ListNoSeq = gcAED_Main.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_Main.AffDataTable.LCD.GetNomChampsNoSeq());

            foreach (int noassasset in ListNoSeq)
            {
                int NoSeq = noassasset;
                if (NoSeq != 0)
                {
                    if (App.bCustSetup_ixderel)
                    {
                        //New Job Card format - 2022-10-01
                        ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET rcJobCardNoSeqIxderel_TAM = rcJobCardNoSeqIxderel_TAM + 1");
                        // Reads back the job-card counter that the UPDATE just above incremented.
                        // If the counter was 41, the UPDATE makes it 42 and this report is
                        // numbered 42. Each asset in the loop uses up one number.
                        int iNewNoSeqIxderel = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(MAX(rcJobCardNoSeqIxderel_TAM),0) FROM ReglesCompil");

                        XRCust_ixderel_AssetsDetails xrDoc = new XRCust_ixderel_AssetsDetails(NoSeq, iNewNoSeqIxderel);
                        xrDoc.PrintReport();
                    }
                    else
                    {
                        XRCust_AssetsDetails xrDoc = new XRCust_AssetsDetails(NoSeq);
                        xrDoc.PrintReport();
                    }
                }
            }
        }

        /// <summary>
        /// Preview counterpart of the detail print; it walks the same selected rows and skips 0 in
        /// the same way.
        /// </summary>
        private void biShowDetailArticles_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<int> ListNoSeq = gcAED_Main.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_Main.AffDataTable.LCD.GetNomChampsNoSeq());

            foreach (int noassasset in ListNoSeq)
            {
                int NoSeq = noassasset;
                if (NoSeq != 0)
                {
                    if (App.bCustSetup_ixderel)
                    {
                        //New Job Card format - 2022-10-01
                        ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET rcJobCardNoSeqIxderel_TAM = rcJobCardNoSeqIxderel_TAM + 1");
                        // Previewing uses up a job-card number exactly as printing does, because
                        // the counter is incremented before the report is built.
                        int iNewNoSeqIxderel = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(MAX(rcJobCardNoSeqIxderel_TAM),0) FROM ReglesCompil");

                        XRCust_ixderel_AssetsDetails xrDoc = new XRCust_ixderel_AssetsDetails(NoSeq, iNewNoSeqIxderel);
                        xrDoc.ShowReport();
                    }
                    else
                    {
                        XRCust_AssetsDetails xrDoc = new XRCust_AssetsDetails(NoSeq);
                        xrDoc.ShowReport();
                    }
                }
            }
        }

        /// <summary>
        /// Quick-prints the "OUT" receipt for the focused asset's most recent OUT transaction.
        /// Nothing happens when the lookup returns 0.
        /// </summary>
        private void biPrintRecuPretArticlesMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_Main("OUT");
            if (iNoSeqLTA != 0)
            {
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.PrintReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.PrintReport();
                }
            }
        }

        /// <summary>
        /// Previews the "OUT" receipt for the focused asset, under the same conditions as the print
        /// variant above.
        /// </summary>
        private void biShowRecuPretArticlesMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_Main("OUT");
            if (iNoSeqLTA != 0)
            {
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.ShowReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.ShowReport();
                }

            }
        }

        /// <summary>
        /// Prints the "OUT" receipt of the focused detail row, but only if that row's transaction
        /// is an OUT.
        /// </summary>
        private void biPrintRecuPretArticles_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_DCIO("OUT");
            if (iNoSeqLTA != 0)
            {
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.PrintReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.PrintReport();
                }
            }
        }

        /// <summary>
        /// Previews the "OUT" receipt of the focused detail row, with the same direction check.
        /// </summary>
        private void biShowRecuPretArticles_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iNoSeqLTA = GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_DCIO("OUT");
            if (iNoSeqLTA != 0)
            {
                if (App.bCustSetup_ixderel)
                {
                    XRCustIxderelAssetsCheckOUT_IN xrDoc = new XRCustIxderelAssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.ShowReport();
                }
                else
                {
                    XRCust_AssetsCheckOUT_IN xrDoc = new XRCust_AssetsCheckOUT_IN(iNoSeqLTA, "OUT");
                    xrDoc.ShowReport();
                }
            }
        }

        /// <summary>
        /// Cette fonction retournera un noSeqLTA même si l'articles est encore out (en prêt)...pour les cas des prêt et des annulations de prêt
        /// </summary>
        private int GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_Main(string sOUT_IN)
        {
            object oID_LTA;
            int iNoSeqLTA;
            // OUT looks for ltaTypeOfAction 2 and IN for ltaTypeOfAction 1. Of the transactions
            // with a detail row for gcAED_Main.NoSeqEnCours, the most recent by ltaDateTime wins,
            // so an asset checked out twice gives the later checkout's ltaNoSeq.
            if (sOUT_IN == "OUT")
            {
                oID_LTA = ManipulationsDBase.GetUneRowUneColumn("SELECT FIRST 1 ltaNoSeq FROM TAM_LogTransAssets"
                                                                + " LEFT JOIN TAM_DetailCheckIN_OUT ON ltaNoSeq = dcioNoLogTransAssets"
                                                                + " WHERE ltaTypeOfAction = 2"
                                                                + " AND dcioNoAssets = " + gcAED_Main.NoSeqEnCours
                                                                + " ORDER BY ltaDateTime DESC");
                // A null result means no matching transaction exists. The user is warned and 0 is
                // returned, and every caller treats 0 as "do nothing".
                if (oID_LTA == null)
                {
                    DXMessageBox.Show(ml.ml_string(1764, "Aucun reçu n'a été trouvé pour cet article"), App.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return 0;
                }
                else
                {
                    iNoSeqLTA = System.Convert.ToInt32(oID_LTA);
                }
            }
            else
            {
                oID_LTA = ManipulationsDBase.GetUneRowUneColumn("SELECT FIRST 1 ltaNoSeq FROM TAM_LogTransAssets"
                                                                + " LEFT JOIN TAM_DetailCheckIN_OUT ON ltaNoSeq = dcioNoLogTransAssets"
                                                                + " WHERE ltaTypeOfAction = 1"
                                                                + " AND dcioNoAssets = " + gcAED_Main.NoSeqEnCours
                                                                + " ORDER BY ltaDateTime DESC");
                if (oID_LTA == null)
                {
                    DXMessageBox.Show(ml.ml_string(1764, "Aucun reçu n'a été trouvé pour cet article"), App.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return 0;
                }
                else
                {
                    iNoSeqLTA = System.Convert.ToInt32(oID_LTA);
                }
            }
            return iNoSeqLTA;
        }

        /// <summary>
        /// Validates the focused gcAED_DCIO row before returning its transaction number: OUT needs
        /// ltaTypeOfAction 2 and IN needs 1, otherwise the user is warned and 0 is returned. The
        /// type comes from the row's joined transaction. If that query returns null,
        /// Convert.ToInt32 turns it into 0, which fails both checks and also triggers the warning.
        /// </summary>
        private int GetLTAEnCoursPourXRCheckOut_InFROM_GcAED_DCIO(string sOUT_IN)
        {
            if (sOUT_IN == "OUT")
            {
                //Valider si le décompte est bien une sortie...
                int iTypeOfAction = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT ltaTypeOfAction FROM TAM_LogTransAssets"
                                                                + " LEFT JOIN TAM_DetailCheckIN_OUT ON ltaNoSeq = dcioNoLogTransAssets"
                                                                + " WHERE dcioNoSeq = " + gcAED_DCIO.NoSeqEnCours));
                int iNoSeqLTA = 0;
                if (iTypeOfAction != 2)
                {
                    DXMessageBox.Show(ml.ml_string(1765, "Vous devez sélectionner une sortie d'article!"), App.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return iNoSeqLTA;
                }
                else
                {
                    //Obtenir LTA en cours
                    iNoSeqLTA = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT dcioNoLogTransAssets FROM TAM_DetailCheckIN_OUT WHERE dcioNoSeq = " + gcAED_DCIO.NoSeqEnCours));
                    return iNoSeqLTA;
                }
            }
            else
            {
                //Valider si le décompte est bien un retour...
                int iTypeOfAction = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT ltaTypeOfAction FROM TAM_LogTransAssets"
                                                                + " LEFT JOIN TAM_DetailCheckIN_OUT ON ltaNoSeq = dcioNoLogTransAssets"
                                                                + " WHERE dcioNoSeq = " + gcAED_DCIO.NoSeqEnCours));
                int iNoSeqLTA = 0;
                if (iTypeOfAction != 1)
                {
                    DXMessageBox.Show(ml.ml_string(1766, "Vous devez sélectionner un retour d'article!"), App.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return iNoSeqLTA;
                }
                else
                {
                    //Obtenir LTA en cours
                    iNoSeqLTA = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT dcioNoLogTransAssets FROM TAM_DetailCheckIN_OUT WHERE dcioNoSeq = " + gcAED_DCIO.NoSeqEnCours));
                    return iNoSeqLTA;
                }
            }


        }

        private void biDuplicateASS_ItemClick(object sender, ItemClickEventArgs e)
        {
            DupliquerASS();
        }

        /// <summary>
        /// The menu item and btnOuvrirFA_Click pass the same grid and column, gcAED_FA and
        /// faChemin, to Utility.OuvrirFichier.
        /// </summary>
        private void biOuvrirFichier_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utility.OuvrirFichier(gcAED_FA, "faChemin");
        }

        /// <summary>
        /// Same file-opening helper, applied to the maintenance files grid and its fentChemin
        /// column.
        /// </summary>
        private void biOuvrirFichierENT_FENT_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utility.OuvrirFichier(gcAED_ENT_FENT, "fentChemin");
        }

        private void biMontrerSourcePiecesUtilisees_ItemClick(object sender, ItemClickEventArgs e)
        {
            MontrerSource();
        }

        private void biEntretComplete_ItemClick(object sender, ItemClickEventArgs e)
        {
            EntretComplete();
        }

        private void biMettreAJourProchainEntretien_ItemClick(object sender, ItemClickEventArgs e)
        {
            MettreAJourDateProchainEntretien();
        }

        private void biAnnulerEntret_ItemClick(object sender, ItemClickEventArgs e)
        {
            AnnulerEntret();
        }

        private void biAjoutListeEnt_ItemClick(object sender, ItemClickEventArgs e)
        {
            AjoutListeEnt();
        }

        private void btnEntretienComplete_Click(object sender, RoutedEventArgs e)
        {
            EntretComplete();
        }

        /// <summary>
        /// Completes the selected programmed maintenance rows through dxwEntretienEffectue, and
        /// does nothing when no row is selected. The dialog result is not checked: parent views and
        /// the grid are refreshed either way, and focus returns to the first selected row.
        /// </summary>
        void EntretComplete()
        {
            List<int> ListNoSeq = gcAED_PROG_ENT.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_PROG_ENT.AffDataTable.LCD.GetNomChampsNoSeq());

            if (ListNoSeq.Count > 0)
            {
                // The suggested technician comes only from the first selected row: the smallest
                // non-zero deNoTechnicien among its detail lines that have deLieAUnProgEnt = 1.
                // Lines with technicians 0, 7 and 3 give 3.
                int iNoTechDef = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT MIN(deNoTechnicien) FROM TAM_DetailEntretiens WHERE deNoTechnicien <> 0 AND deLieAUnProgEnt = 1 AND deNoEntretien = " + ListNoSeq[0]));

                dxwEntretienEffectue dw = new dxwEntretienEffectue();
                dw.ListNoSeqAUpdater = ListNoSeq;
                dw.NoVehiculeEnCours = gcAED_Main.NoSeqEnCours;
                dw.NoTechnicienEnCours = iNoTechDef;

                dw.ShowDialog();
                //FAIRE un apply sur mainTable:
                Utility.UpdateParentViews(gcAED_PROG_ENT.View_gridCont, Utility.etatModif.ajouter);

                gcAED_PROG_ENT.View_gridCont.RefreshView(ListNoSeq[0]);
            }
        }

        /// <summary>
        /// Sets svNextDueDate on every selected programmed maintenance row to one date. The date is
        /// picked in a date-mode input box that starts at now. Cancelling leaves the data
        /// unchanged, and with no selection no box opens.
        /// </summary>
        void MettreAJourDateProchainEntretien()
        {
            List<int> ListNoSeq = gcAED_PROG_ENT.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_PROG_ENT.AffDataTable.LCD.GetNomChampsNoSeq());

            if (ListNoSeq.Count > 0)
            {
                dxwInputBox dw = new dxwInputBox();
                dw.bModeDate = true;
                dw.ValeurDateInitiale = DateTime.Now;
                dw.TextLabel = Traduction.sProchainEntretien + ":";
                bool? ResultatDialogue = dw.ShowDialog();
                if (ResultatDialogue == true)
                {
                    DateTime dtValeur = dw.ValeurDateFinale;

                    string sListeNoSeq = "(" + ManipulationsDBase.CreateFilterStringFromListIntEtChampsNoSeq("svNoSeq", ListNoSeq, "OR") + ")";

                    // The selected numbers go into the SQL text as an OR filter on svNoSeq. The
                    // date is bound as an OleDb parameter to the single ? placeholder, so its
                    // format never enters the query text.
                    System.Data.OleDb.OleDbParameter p1 = new System.Data.OleDb.OleDbParameter { Value = dtValeur };

                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_ServicesAssets SET svNextDueDate = ? WHERE " + sListeNoSeq
                        , new List<System.Data.OleDb.OleDbParameter> { p1 });
                    Utility.UpdateParentViews(gcAED_PROG_ENT.View_gridCont, Utility.etatModif.modifier);
                    gcAED_PROG_ENT.View_gridCont.RefreshView(ListNoSeq[0]);
                }

            }
        }

        private void btnAnnulerEntretien_Click(object sender, RoutedEventArgs e)
        {
            AnnulerEntret();
        }

        /// <summary>
        /// Asks for confirmation, then calls App.AnnulerRappelENTRET once for each selected
        /// programmed maintenance row, and finally reloads the grid with NoSeqEnCours kept in
        /// focus. Does nothing when no row is selected.
        /// </summary>
        void AnnulerEntret()
        {
            List<int> ListNoSeq = gcAED_PROG_ENT.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_PROG_ENT.AffDataTable.LCD.GetNomChampsNoSeq());

            if (ListNoSeq.Count > 0)
            {
                // Only No and Cancel return early. Yes, and any other result the box could give,
                // falls through to the loop.
                switch (DXMessageBox.Show(ml.ml_string(1878, "Êtes-vous certain de vouloir annuler l'(les) entretien(s) en cours?"), Utility.AppTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning))
                {
                    case MessageBoxResult.Yes:
                        break;
                    case MessageBoxResult.No:
                    case MessageBoxResult.Cancel:
                        return;
                }

                foreach (int iNoServ in ListNoSeq)
                {
                    App.AnnulerRappelENTRET(iNoServ);
                }
                gcAED_PROG_ENT.View_gridCont.RefreshView(gcAED_PROG_ENT.NoSeqEnCours);
            }
        }

        private void btnMontrerSource_Click(object sender, RoutedEventArgs e)
        {
            MontrerSource();
        }

        /// <summary>
        /// Jumps from the focused parts row (gcAED_PI) to the maintenance record that row came
        /// from. Three columns of its TAM_DetailEntretiens row decide the target: deLieAUnProgEnt =
        /// 1 goes to the programmed maintenance tab, deLieAUnEntretien = 1 goes to the maintenance
        /// tab, and deNoEntretien is the row to focus there.
        /// </summary>
        void MontrerSource()
        {
            int NoTableSourceProg = 0;
            int NoTableSourceHist = 0;
            int iNoSourceUpdate = 0;

            // The cast needs a focused row with a non-null deNoSeq, so the button and menu item
            // should only be enabled when a part row is focused.
            int iNoDE = (int)gcAED_PI.GridCont.GetFocusedRowCellValue("deNoSeq");
            NoTableSourceProg = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("deLieAUnProgEnt", "TAM_DetailEntretiens", "deNoSeq" + " = " + iNoDE));
            NoTableSourceHist = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("deLieAUnEntretien", "TAM_DetailEntretiens", "deNoSeq" + " = " + iNoDE));
            iNoSourceUpdate = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("deNoEntretien", "TAM_DetailEntretiens", "deNoSeq" + " = " + iNoDE));


            // The two flags are tested independently. If both were 1, both tabs would be processed
            // and lpENT, handled last, would end up active. Each target goes through the same
            // steps in order: activate the tab, show the detail grid, reload, focus the row,
            // select it.
            if (NoTableSourceProg == 1)
            {
                dockManagerASS.DockController.Activate(lpPROG_ENT);

                gcAED_DETAIL_PROG_ENT.IsVisibleChangedGrid(true);
                //recharger les listes:
                gcAED_PROG_ENT.View_gridCont.RefreshView();

                //positionner au bon endroit:
                gcAED_PROG_ENT.View_gridCont.SetFocusedRowByNoSeq(gcAED_PROG_ENT.AffDataTable.DataTableEnCours, iNoSourceUpdate);

                //Donner le focus à la ligne et le sélectionner:
                gcAED_PROG_ENT.View_gridCont.SetSelectedRowsByListNoSeq(new List<int>() { iNoSourceUpdate }, gcAED_PROG_ENT.AffDataTable.LCD.GetNomChampsNoSeq());
            }
            if (NoTableSourceHist == 1)
            {
                dockManagerASS.DockController.Activate(lpENT);

                gcAED_DETAIL_ENT.IsVisibleChangedGrid(true);
                //recharger les listes:
                gcAED_ENT.View_gridCont.RefreshView();

                //positionner au bon endroit:
                gcAED_ENT.View_gridCont.SetFocusedRowByNoSeq(gcAED_ENT.AffDataTable.DataTableEnCours, iNoSourceUpdate);

                //Donner le focus à la ligne et le sélectionner:
                gcAED_ENT.View_gridCont.SetSelectedRowsByListNoSeq(new List<int>() { iNoSourceUpdate }, gcAED_ENT.AffDataTable.LCD.GetNomChampsNoSeq());
            }
        }

        private void btnOuvrirFA_Click(object sender, RoutedEventArgs e)
        {
            Utility.OuvrirFichier(gcAED_FA, "faChemin");
        }

        /// <summary>
        /// A double-click on the alComments cell edits the alert's comments; a double-click
        /// anywhere else in the row jumps to what the alert refers to.
        /// </summary>
        private void gcAED_RAPP_RowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            if (e.HitInfo.Column != null && e.HitInfo.Column.FieldName == "alComments")
            {
                Utility.EditCommentsAlertes(gcAED_RAPP);
            }
            else
            {
                afficherSourceRappel();
            }
        }

        /// <summary>
        /// Moves the view to whatever the focused alert in gcAED_RAPP refers to, using the
        /// alTypeAlerte, alProvNoSeq and alNoAssets values read from Alertes for that alert.
        /// </summary>
        void afficherSourceRappel()
        {
            int iNoSeqAlert = (int)gcAED_RAPP.GridCont.GetFocusedRowCellValue("alNoSeq");
            string sType = (string)ManipulationsDBase.GetUneRowUneColumn("alTypeAlerte", "Alertes", "alNoSeq = " + iNoSeqAlert);
            int iNoSeqProvenance = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("alProvNoSeq", "Alertes", "alNoSeq = " + iNoSeqAlert));
            int iNoAsset = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("alNoAssets", "Alertes", "alNoSeq = " + iNoSeqAlert));

            // UDF1AS through UDF8AS open lpChampsUsagerAvecDate and ASSRET opens lpInfoGenerales,
            // with no row change. TAMENT and TAMNO also reload the programmed maintenance or notes
            // grid and focus and select the row numbered alProvNoSeq. Any other type does nothing.
            switch (sType)
            {
                case "UDF1AS":
                case "UDF2AS":
                case "UDF3AS":
                case "UDF4AS":
                case "UDF5AS":
                case "UDF6AS":
                case "UDF7AS":
                case "UDF8AS":
                    dockManagerASS.DockController.Activate(lpChampsUsagerAvecDate);
                    break;
                case "ASSRET":
                    dockManagerASS.DockController.Activate(lpInfoGenerales);
                    break;
                case "TAMENT":
                    dockManagerASS.DockController.Activate(lpPROG_ENT);

                    gcAED_DETAIL_PROG_ENT.IsVisibleChangedGrid(true);
                    //recharger les listes:
                    gcAED_PROG_ENT.View_gridCont.RefreshView();

                    //positionner au bon endroit:
                    gcAED_PROG_ENT.View_gridCont.SetFocusedRowByNoSeq(gcAED_PROG_ENT.AffDataTable.DataTableEnCours, iNoSeqProvenance);
                    //Donner le focus à la ligne et le sélectionner:
                    gcAED_PROG_ENT.View_gridCont.SetSelectedRowsByListNoSeq(new List<int>() { iNoSeqProvenance }, gcAED_PROG_ENT.AffDataTable.LCD.GetNomChampsNoSeq());
                    break;
                case "TAMNO":
                    dockManagerASS.DockController.Activate(lpNO);

                    gcAED_NO.IsVisibleChangedGrid(true);
                    //recharger les listes:
                    gcAED_NO.View_gridCont.RefreshView();

                    //positionner au bon endroit:
                    gcAED_NO.View_gridCont.SetFocusedRowByNoSeq(gcAED_NO.AffDataTable.DataTableEnCours, iNoSeqProvenance);
                    //Donner le focus à la ligne et le sélectionner:
                    gcAED_NO.View_gridCont.SetSelectedRowsByListNoSeq(new List<int>() { iNoSeqProvenance }, gcAED_NO.AffDataTable.LCD.GetNomChampsNoSeq());
                    break;
                default:
                    break;
            }
        }

        private void btnAfficherSourceRAPP_Click(object sender, RoutedEventArgs e)
        {
            afficherSourceRappel();
        }

        /// <summary>
        /// Navigates first with afficherSourceRappel, then opens an edit on the record behind the
        /// alert, and finally reloads the alert grid.
        /// </summary>
        private void btnEditerSourceRAPP_Click(object sender, RoutedEventArgs e)
        {
            afficherSourceRappel();
            // afficherSourceRappel only works on other grids, so the alert read here is the same
            // focused alert.
            int iNoSeqAlert = (int)gcAED_RAPP.GridCont.GetFocusedRowCellValue("alNoSeq");
            string sType = (string)ManipulationsDBase.GetUneRowUneColumn("alTypeAlerte", "Alertes", "alNoSeq = " + iNoSeqAlert);
            int iNoSeqProvenance = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("alProvNoSeq", "Alertes", "alNoSeq = " + iNoSeqAlert));
            int iNoAsset = System.Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("alNoAssets", "Alertes", "alNoSeq = " + iNoSeqAlert));

            // Asset alerts edit the asset numbered alNoAssets: ASSRET edits assDueReturnDate and
            // each UDFnAS edits assUDFn_DateExpire, so UDF3AS edits assUDF3_DateExpire. TAMENT and
            // TAMNO edit the alProvNoSeq record through the programmed maintenance or notes grid.
            switch (sType)
            {
                case "ASSRET":
                    Utility.EditRec(this.gcAED_Main, "assDueReturnDate", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF1AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF1_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF2AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF2_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF3AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF3_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF4AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF4_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF5AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF5_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF6AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF6_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF7AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF7_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "UDF8AS":
                    Utility.EditRec(this.gcAED_Main, "assUDF8_DateExpire", typeof(TAM_Assets), iNoAsset);
                    break;
                case "TAMENT":
                    Utility.EditRec(this.gcAED_PROG_ENT, "svDescription", typeof(TAM_ServicesAssets), iNoSeqProvenance);
                    break;
                case "TAMNO":
                    Utility.EditRec(this.gcAED_NO, "noDateRappel", typeof(TAM_AssetNotes), iNoSeqProvenance);
                    break;
                default:
                    break;
            }
            // The reload runs for every type, including types that matched no case and edited
            // nothing.
            gcAED_RAPP.View_gridCont.RefreshView();
        }

        private void btnAjoutListeEnt_Click(object sender, RoutedEventArgs e)
        {
            AjoutListeEnt();
        }
        /// <summary>
        /// Runs only when an asset is in focus (NoSeqEnCours non-zero). dxwSelListLENT receives
        /// that asset number, and afterwards the programmed maintenance grid reloads on its last
        /// row whatever the dialog outcome.
        /// </summary>
        void AjoutListeEnt()
        {
            //s'il a bien un véhicule choisi:
            if (gcAED_Main.NoSeqEnCours != 0)
            {
                dxwSelListLENT dw = new dxwSelListLENT();
                dw.NoAssetEnCours = gcAED_Main.NoSeqEnCours;
                dw.ShowDialog();

                //recharger les grilles des entretiens programmé
                gcAED_PROG_ENT.View_gridCont.RefreshView(null, Utility.typeSelectionView.DerniereLigne);
            }
        }

        private void LayoutItem_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Compares the exact runtime type, so label editing starts only when the event's
            // source is the LayoutItem itself and not a derived type or a control inside it.
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.LayoutItem))
            {
                Utility.EditNomChampsLabelUDF(sender);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewLoaded();
        }

        /// <summary>
        /// Finishes the setup each time WPF raises Loaded for this control, which can happen more
        /// than once. On the first opening of the application, it resets both tab groups to their
        /// first tab. It also copies the user-field labels into headers, sets the shared theme
        /// brushes, syncs the filter panel, and decides lpLocations' state.
        /// </summary>
        private void ViewLoaded()
        {
            Rectangle resolution = Screen.PrimaryScreen.Bounds;
            if (Utility.IsPremiereOuvertureApp)
            {
                ltgAutreTabs.SelectedTabIndex = 0;
                ltgInfoGenerales.SelectedTabIndex = 0;

                // The thumbnail column is hidden when the primary screen is at most 1366 pixels
                // wide: a 1366-pixel screen hides it, a 1920-pixel screen keeps it. This check
                // only runs on the first opening.
                if (resolution.Width <= 1366)
                {
                    gcAED_Main.GridCont.Columns["assFichierPhotoThumbnail"].Visible = false;
                }
            }

            // The eight group headers come from rcLabelUDF1_TAM_ASS through rcLabelUDF8_TAM_ASS,
            // so renamed user fields appear on each load. lgUDFGR_MouseLeftButtonUp sends a
            // clicked group to the label editor.
            lgUDFGR1.Header = DBaseRENTAREL.rcLabelUDF1_TAM_ASS;
            lgUDFGR2.Header = DBaseRENTAREL.rcLabelUDF2_TAM_ASS;
            lgUDFGR3.Header = DBaseRENTAREL.rcLabelUDF3_TAM_ASS;
            lgUDFGR4.Header = DBaseRENTAREL.rcLabelUDF4_TAM_ASS;
            lgUDFGR5.Header = DBaseRENTAREL.rcLabelUDF5_TAM_ASS;
            lgUDFGR6.Header = DBaseRENTAREL.rcLabelUDF6_TAM_ASS;
            lgUDFGR7.Header = DBaseRENTAREL.rcLabelUDF7_TAM_ASS;
            lgUDFGR8.Header = DBaseRENTAREL.rcLabelUDF8_TAM_ASS;

            // These brushes are static members of Utility, so the choice reaches every view that
            // reads them: white on #333333 for MetropolisDark, black on white for any other theme.
            if (App.ThemeEnCours == "MetropolisDark")
            {
                var converter = new System.Windows.Media.BrushConverter();
                Utility.defaultTextColorThemeEnCours = Brushes.White;
                Utility.defaultBackGroundTxtColorThemeEnCours = (Brush)converter.ConvertFromString("#333333");

            }
            else
            {
                Utility.defaultTextColorThemeEnCours = Brushes.Black;
                Utility.defaultBackGroundTxtColorThemeEnCours = Brushes.White;

            }

            // Brings the main grid's filter panel in line with the visibility the tree panels
            // start with.
            UpdateViewLocalisations();
            UpdateViewChantiers();

            // The rentals tab is pinned open only under the Rentevik setup; elsewhere it starts
            // closed but can be reopened.
            if (App.bCustSetup_Rentevik)
            {
                // Because this runs on Loaded, after the constructor, it overrides whatever state
                // the XML step gave lpLocations.
                lpLocations.AllowClose = false;
                lpLocations.Closed = false;
            }
            else
            {
                lpLocations.AllowClose = true;
                lpLocations.Closed = true;
            }

        }

        /// <summary>
        /// Copies one asset QteADupliquer times, using INSERT ... SELECT statements on TAM_Assets.
        /// The dialog is prefilled with the source's type, description, manufacturer and model, and
        /// it decides which values are copied, replaced or left out. Nothing happens when no row is
        /// selected or when the dialog is not confirmed. After inserting, the grid reloads on its
        /// last row.
        /// </summary>
        void DupliquerASS()
        {
            int[] iLigneSel = this.gcAED_Main.View_gridCont.DataControl.GetSelectedRowHandles();
            int iNoASSDupl = 0;
            if (iLigneSel.Count() > 0)
            {
                // Only the first selected row handle is used; any other selected rows are ignored.
                iNoASSDupl = (int)this.gcAED_Main.GridCont.GetCellValue(iLigneSel[0], "assNoSeq");
                TAM_Assets DuplASS = new TAM_Assets(iNoASSDupl);

                // The type and manufacturer numbers of the source asset are turned into their
                // descriptions, so the dialog can show text instead of keys.
                string sTypeArticle = (string)ManipulationsDBase.GetUneRowUneColumn($"SELECT satDescription FROM TAM_SF_AssetType WHERE satNoSeq = {DuplASS.ASSNoSF_AssetType}");
                string sManufacturier = (string)ManipulationsDBase.GetUneRowUneColumn($"SELECT smaDescription FROM SF_Manufacturier WHERE smaNoSeq = {DuplASS.ASSNoSF_Manufacturier}"); 

                dxwDuplicateAsset dw = new dxwDuplicateAsset();
                dw.InitTypeArticle = sTypeArticle;
                dw.InitDescription = DuplASS.ASSDescription;
                dw.InitManufacturier = sManufacturier;
                dw.InitModele = DuplASS.ASSModele;
                bool? result = dw.ShowDialog();
                if (result == true)
                {
                    //ENTRY INPUTS TO OVERRIDE IF NEEDED ON DUPLICATES
                    int? iChampsNoSF_AssetCondition_InOverride = null;
                    int? iChampsNoSF_LocalisationsInv_InOverride = null;
                    int? assNoSF_AssetStatus_InOverride = null;

                    // A null override means the source value is copied. When DuplCondition,
                    // DuplLocalisation or DuplEtat is false, the number chosen in the dialog goes
                    // into every copy instead.
                    if (!dw.DuplCondition)
                    {
                        iChampsNoSF_AssetCondition_InOverride = dw.NoCondition;
                    }
                    if (!dw.DuplLocalisation)
                    {
                        iChampsNoSF_LocalisationsInv_InOverride = dw.NoLocalisation;
                    }

                    if (!dw.DuplEtat)
                    {
                        assNoSF_AssetStatus_InOverride = dw.NoEtat;
                    }

                    // Excluded columns are left out of both the INSERT list and the SELECT list,
                    // so the copies do not take the source's values for them. The names are
                    // upper-cased so they match the upper-cased column names in the Contains test
                    // below.
                    List<string> listChampsToExclude = new List<string>();

                    if (!dw.DuplNote)
                        listChampsToExclude.Add("ASSNOTE");
                    if(!dw.DuplNumeroSerie) 
                        listChampsToExclude.Add("ASSNOSERIE");
                    if (!dw.DuplBarcode) 
                        listChampsToExclude.Add("ASSBARCODE");

                    //People default to toggle off
                    listChampsToExclude.Add("assEtatEntretien".ToUpper());
                    listChampsToExclude.Add("assCheckedOutTo".ToUpper());
                    listChampsToExclude.Add("assDueReturnDate".ToUpper());


                    string sChamps = "";
                    // Builds a comma list of the TAM_Assets columns that are neither the sequence
                    // column nor excluded, for example
                    // "ASSDESCRIPTION,ASSMODELE,ASSNOSF_ASSETCONDITION,". The sequence column is
                    // never copied.
                    List<ChampsDBase> ListDBCols = TablesRENTAREL.TAM_Assets.GetListeChamps();
                    foreach (ChampsDBase champ in ListDBCols)
                    {
                        if (!champ.IsChampsNoSeq && !listChampsToExclude.Contains(champ.NomChamps.ToUpper()))
                        {
                            sChamps += champ.NomChamps.ToUpper() + ",";
                        }
                    }
                    // Removes the trailing comma left by the loop, so the list can be used in both
                    // clauses of the statement.
                    sChamps = sChamps.Substring(0, sChamps.Length - 1);

                    // Runs one INSERT per requested copy: a quantity of 3 adds three rows and 0
                    // adds none, though the grid is reloaded in both cases.
                    for (int i = 0; i < dw.QteADupliquer; i++)
                    {
                        // The INSERT column list stays sChamps, and only the SELECT list is
                        // rewritten. With a condition override of 4, "ASSNOSF_ASSETCONDITION"
                        // becomes "4" in the SELECT list, so that column receives the literal 4
                        // instead of the source's value.
                        string tmpsChampsFinal = sChamps;
                        if (iChampsNoSF_AssetCondition_InOverride != null) tmpsChampsFinal = tmpsChampsFinal.Replace("assNoSF_AssetCondition".ToUpper(), iChampsNoSF_AssetCondition_InOverride.ToString());
                        if (iChampsNoSF_LocalisationsInv_InOverride != null) tmpsChampsFinal = tmpsChampsFinal.Replace("assNoSF_LocalisationsInv".ToUpper(), iChampsNoSF_LocalisationsInv_InOverride.ToString());
                        if (assNoSF_AssetStatus_InOverride != null) tmpsChampsFinal = tmpsChampsFinal.Replace("assNoSF_AssetStatus".ToUpper(), assNoSF_AssetStatus_InOverride.ToString());

                        ManipulationsDBase.ExecuteQuery(string.Format("INSERT INTO TAM_Assets ({0}) SELECT {2} FROM TAM_Assets WHERE assNoSeq = {1}", sChamps, iNoASSDupl, tmpsChampsFinal));
                    }
                    gcAED_Main.View_gridCont.RefreshView(null, Utility.typeSelectionView.DerniereLigne);
                }
                else
                {
                    return;
                }
            }
        }

        private void lgUDFGR_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The exact-type test means only a click whose source is the GroupBox itself opens the
            // label editor, which also receives the main grid's LCD.
            if (e.Source.GetType() == typeof(DevExpress.Xpf.LayoutControl.GroupBox))
            {
                Utility.EditNomChampsLabelUDF(sender, gcAED_Main.AffDataTable.LCD);
            }
        }

        private void btnCheckIN_Click(object sender, RoutedEventArgs e)
        {
            App.CheckINFromGcAED(gcAED_Main);
        }
        private void btnCheckOUT_Click(object sender, RoutedEventArgs e)
        {
            doCheckOut(gcAED_Main);
        }

        /// <summary>
        /// Checks out the main grid's selected assets through App.CheckOUTFromGcAED, or only
        /// noSeqAssetEnCours when it is non-zero, in which case the selection is discarded. Returns
        /// true every time.
        /// </summary>
        bool doCheckOut(GridControlAddEditDelVSComm gcAED, int noSeqAssetEnCours = 0)
        {
            List<int> ListNoSeq = gcAED_Main.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED_Main.AffDataTable.LCD.GetNomChampsNoSeq());

            if (noSeqAssetEnCours != 0)
            {
                ListNoSeq.Clear();
                ListNoSeq.Add(noSeqAssetEnCours);
            }
            App.CheckOUTFromGcAED(gcAED_Main, ListNoSeq);

            return true;
        }
        /// <summary>
        /// On the barcode path the list holds just the scanned asset number, whatever is selected
        /// in the grid.
        /// </summary>
        bool doCheckOutFromBarcodeScan(int noSeqAssetEnCours)
        {
            List<int> ListNoSeq = new List<int>();
            ListNoSeq.Add(noSeqAssetEnCours);
            App.CheckOUTFromGcAED(gcAED_Main,ListNoSeq);
            return true;
        }

        bool doCheckIn(GridControlAddEditDelVSComm gcAED)
        {
            App.CheckINFromGcAED(gcAED_Main);
            return true;
        }

        /// <summary>
        /// Barcode check-in passes the scanned asset number as the sixth argument and leaves the
        /// four arguments before it null.
        /// </summary>
        bool doCheckInFromBarcodeScan(int noSeqAssetEnCours)
        {
            App.CheckINFromGcAED(gcAED_Main, null, null, null, null, noSeqAssetEnCours);
            return true;
        }

        private void btnOuvrirINC_FI_Click(object sender, RoutedEventArgs e)
        {
            Utility.OuvrirFichier(gcAED_INC_FI, "fiChemin");
        }

        private void biOuvrirFichierINC_FI_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utility.OuvrirFichier(gcAED_INC_FI, "fiChemin");
        }

        private void view_grid_FocusedRowHandleChanged(object sender, FocusedRowHandleChangedEventArgs e)
        {
        }

        private void TreeView_grid_FocusedRowHandleChanged(object sender, FocusedRowHandleChangedEventArgs e)
        {
        }

        /// <summary>
        /// The four tree panels lciLocalisation, lciChantier, lciAssetType and lciGroupeArticle are
        /// exclusive. Showing one collapses the other three and sets their
        /// SetValeurParDefautAjoutOnCD value back to 0; hiding one resets only its own value. The
        /// filter panel state is recomputed afterwards.
        /// </summary>
        private void btnToggleLocalisation_Click(object sender, RoutedEventArgs e)
        {
            if (lciLocalisation.Visibility == Visibility.Visible)
            {
                lciLocalisation.Visibility = Visibility.Collapsed;
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_LocalisationsInv", 0);
            }
            else if (lciLocalisation.Visibility == Visibility.Collapsed) 
            {
                lciLocalisation.Visibility = Visibility.Visible;

                lciAssetType.Visibility = Visibility.Collapsed;
                lciGroupeArticle.Visibility = Visibility.Collapsed;
                lciChantier.Visibility = Visibility.Collapsed;

                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_AssetType", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoGroupeArticles", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_Chantiers", 0);
            }

            UpdateViewLocalisations();
        }

        /// <summary>
        /// While lciLocalisation, lciAssetType or lciGroupeArticle is visible, the tree supplies
        /// FilterString and the grid's own filter panel is hidden. Once all three are collapsed,
        /// the panel comes back and FilterString is cleared, showing every asset. lciChantier is
        /// handled separately by UpdateViewChantiers.
        /// </summary>
        void UpdateViewLocalisations()
        {
            if ((lciLocalisation.Visibility == Visibility.Visible || lciAssetType.Visibility == Visibility.Visible) ||  lciGroupeArticle.Visibility == Visibility.Visible)
            {
                gcAED_Main.View_gridCont.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            }
            else if (lciLocalisation.Visibility == Visibility.Collapsed && lciAssetType.Visibility == Visibility.Collapsed && lciGroupeArticle.Visibility == Visibility.Collapsed)
            {
                gcAED_Main.View_gridCont.ShowFilterPanelMode = ShowFilterPanelMode.Default;
                gcAED_Main.GridCont.FilterString = "";
            }
        }

        /// <summary>
        /// Turns the focused location node into two things: the main grid's FilterString, which the
        /// tree view builds for that node and assNoSF_LocalisationsInv, and the value set for that
        /// column through SetValeurParDefautAjoutOnCD.
        /// </summary>
        private void tvAED_Localisation_FocusedRowChanged(object sender, EventArgs e)
        {
            // Ignores focus changes while the tree is hidden (DataTableEnCours is never null).
            if (gcAED_Main.AffDataTable.DataTableEnCours != null)
            {
                if (lciLocalisation.Visibility == Visibility.Visible)
                {
                    int iNoSeqSelected = System.Convert.ToInt32(tvAED_Localisation.GridCont.GetFocusedRowCellValue("sliNoSeq"));
                    gcAED_Main.GridCont.FilterString = tvAED_Localisation.GetFilterStringFromTreeDescendants_TreeView(iNoSeqSelected, "assNoSF_LocalisationsInv" );
                    gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_LocalisationsInv", iNoSeqSelected);
                }
            }
        }

        /// <summary>
        /// Same exclusive toggle for lciChantier, except that it refreshes the filter panel through
        /// UpdateViewChantiers.
        /// </summary>
        private void btnToggleChantier_Click(object sender, RoutedEventArgs e)
        {
            if (lciChantier.Visibility == Visibility.Visible)
            {
                lciChantier.Visibility = Visibility.Collapsed;
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_Chantiers", 0);

            }
            else if (lciChantier.Visibility == Visibility.Collapsed)
            {
                lciChantier.Visibility = Visibility.Visible;

                lciAssetType.Visibility = Visibility.Collapsed;
                lciGroupeArticle.Visibility = Visibility.Collapsed;
                lciLocalisation.Visibility = Visibility.Collapsed;
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_AssetType", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoGroupeArticles", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_LocalisationsInv", 0);

            }

            UpdateViewChantiers();
        }

        /// <summary>
        /// Mirror of UpdateViewLocalisations, with lciChantier in place of lciLocalisation.
        /// </summary>
        void UpdateViewChantiers()
        {
            if ((lciChantier.Visibility == Visibility.Visible || lciAssetType.Visibility == Visibility.Visible) || lciGroupeArticle.Visibility == Visibility.Visible)
            {
                gcAED_Main.View_gridCont.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            }
            else if (lciChantier.Visibility == Visibility.Collapsed && lciAssetType.Visibility == Visibility.Collapsed && lciGroupeArticle.Visibility == Visibility.Collapsed)
            {
                gcAED_Main.View_gridCont.ShowFilterPanelMode = ShowFilterPanelMode.Default;
                gcAED_Main.GridCont.FilterString = "";
            }
        }

        /// <summary>
        /// Same behaviour as the location handler, using schNoSeq from the focused node and
        /// assNoSF_Chantiers on the main grid, only while lciChantier is visible.
        /// </summary>
        private void tvAED_Chantier_FocusedRowChanged(object sender, EventArgs e)
        {
            if (gcAED_Main.AffDataTable.DataTableEnCours != null)
            {
                if (lciChantier.Visibility == Visibility.Visible)
                {
                    int iNoSeqSelected = System.Convert.ToInt32(tvAED_Chantier.GridCont.GetFocusedRowCellValue("schNoSeq"));
                    gcAED_Main.GridCont.FilterString = tvAED_Chantier.GetFilterStringFromTreeDescendants_TreeView(iNoSeqSelected, "assNoSF_Chantiers");
                    gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_Chantiers", iNoSeqSelected);
                }
            }
        }

        /// <summary>
        /// Same behaviour as the location handler, using satNoSeq and assNoSF_AssetType, only while
        /// lciAssetType is visible.
        /// </summary>
        private void tvAED_AssetType_FocusedRowChanged(object sender, EventArgs e)
        {
            if (gcAED_Main.AffDataTable.DataTableEnCours != null)
            {
                if (lciAssetType.Visibility == Visibility.Visible)
                {
                    int iNoSeqSelected = System.Convert.ToInt32(tvAED_AssetType.GridCont.GetFocusedRowCellValue("satNoSeq"));
                    gcAED_Main.GridCont.FilterString = tvAED_AssetType.GetFilterStringFromTreeDescendants_TreeView(iNoSeqSelected, "assNoSF_AssetType");
                    gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_AssetType", iNoSeqSelected);
                }
            }
        }

        /// <summary>
        /// Exclusive toggle for lciAssetType; the filter panel is recomputed through
        /// UpdateViewLocalisations.
        /// </summary>
        private void btnToggleType_Click(object sender, RoutedEventArgs e)
        {
            if (lciAssetType.Visibility == Visibility.Visible)
            {
                lciAssetType.Visibility = Visibility.Collapsed;
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_AssetType", 0);
            }
            else if (lciAssetType.Visibility == Visibility.Collapsed)
            {
                lciAssetType.Visibility = Visibility.Visible;
                lciLocalisation.Visibility = Visibility.Collapsed;
                lciGroupeArticle.Visibility = Visibility.Collapsed;
                lciChantier.Visibility = Visibility.Collapsed;

                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_LocalisationsInv", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoGroupeArticles", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_Chantiers", 0);
            }
            UpdateViewLocalisations();

        }

        /// <summary>
        /// Exclusive toggle for lciGroupeArticle, which also ends with UpdateViewLocalisations.
        /// </summary>
        private void btnToggleGroupeArticles_Click(object sender, RoutedEventArgs e)
        {
            if (lciGroupeArticle.Visibility == Visibility.Visible)
            {
                lciGroupeArticle.Visibility = Visibility.Collapsed;
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoGroupeArticles", 0);
            }
            else if (lciGroupeArticle.Visibility == Visibility.Collapsed)
            {
                lciGroupeArticle.Visibility = Visibility.Visible;

                lciAssetType.Visibility = Visibility.Collapsed;
                lciLocalisation.Visibility = Visibility.Collapsed;
                lciChantier.Visibility = Visibility.Collapsed;
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_AssetType", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_LocalisationsInv", 0);
                gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoSF_Chantiers", 0);
            }
            UpdateViewLocalisations();
        }

        /// <summary>
        /// Same behaviour as the location handler, using gaNoSeq and assNoGroupeArticles, only
        /// while lciGroupeArticle is visible.
        /// </summary>
        private void tvAED_GroupeArticles_FocusedRowChanged(object sender, EventArgs e)
        {
            if (gcAED_Main.AffDataTable.DataTableEnCours != null)
            {
                if (lciGroupeArticle.Visibility == Visibility.Visible)
                {
                    int iNoSeqSelected = System.Convert.ToInt32(tvAED_GroupeArticle.GridCont.GetFocusedRowCellValue("gaNoSeq"));
                    gcAED_Main.GridCont.FilterString = tvAED_GroupeArticle.GetFilterStringFromTreeDescendants_TreeView(iNoSeqSelected, "assNoGroupeArticles");
                    gcAED_Main.AffDataTable.LCD.SetValeurParDefautAjoutOnCD("assNoGroupeArticles", iNoSeqSelected);
                }
            }
        }

        private void biEditComments_ItemClick(object sender, ItemClickEventArgs e)
        {
            Utility.EditCommentsAlertes(gcAED_RAPP);
        }
    }
}
