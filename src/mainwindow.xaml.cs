/*
 * Builds and runs the main ribbon window of the tool and asset program. The constructor sets the
 * database connection values and the customer flags from marker files before the XAML is built.
 * The Initialized handler then connects, runs one-time photo migrations guarded by flags in
 * operations.xml, creates any missing config files, logs the user in and opens the assets tab.
 * Ribbon buttons open views as tabs through ShowUserViewInDockPanel, which reuses a tab of the
 * same name and sets DPJustLoaded only when it creates one; the report loaders read that flag so
 * they fill a reports tab only when it is new. Buttons follow the current access level, a flasher
 * polls an alert count for the reminders button, and timers refresh alerts and relock the program
 * after idle time. Window, ribbon and tab layouts are restored on Loaded and saved on Closing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Bars;
using MultiLang;
using ZalteLinCommon;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Data.OleDb;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Linq;
using System.Xml;
using System.Reflection;

namespace Tool_Asset_Manager
{
    public partial class MainWindow : DXRibbonWindow
    {
        /// <summary>
        /// ShowUserViewInDockPanel resets this to false at the start of every call and sets it to
        /// true only when that call created a new panel. The LoadViewRapports methods read it right
        /// after their call, so they build the report list only for a newly created tab and leave
        /// an existing tab as the user left it.
        /// </summary>
        public bool DPJustLoaded { get; set; }

        /// <summary>
        /// dt1 holds the time at which the constructor started.
        /// </summary>
        private DateTime dt1, dt2;
        private TimeSpan ts;

        /// <summary>
        /// Backing field of ReqConditionFlashRAPP.
        /// </summary>
        private string reqConditionFlashRAPP;
        /// <summary>
        /// The getter returns the fixed query that counts alert rows whose type is one of the
        /// listed codes. The setter stores the value and, once the flasher exists, gives it the
        /// query and forces an immediate check, so the reminders button reflects the query without
        /// waiting for the flasher's next 30-second check.
        /// </summary>
        private string ReqConditionFlashRAPP
        {
            get
            {
                reqConditionFlashRAPP = @"SELECT COUNT(alNoSeq) FROM Alertes WHERE (alTypeAlerte = 'ASSRET' OR alTypeAlerte = 'TAMENT' OR alTypeAlerte = 'TAMNO' OR alTypeAlerte = 'INVENT' OR alTypeAlerte = 'UDF1CO' OR alTypeAlerte = 'UDF2CO' OR alTypeAlerte = 'UDF3CO' OR alTypeAlerte = 'UDF4CO' OR alTypeAlerte = 'UDF5CO' OR alTypeAlerte = 'UDF6CO' OR alTypeAlerte = 'UDF7CO' OR alTypeAlerte = 'UDF8CO' OR alTypeAlerte = 'UDF1AS' OR alTypeAlerte = 'UDF2AS' OR alTypeAlerte = 'UDF3AS' OR alTypeAlerte = 'UDF4AS' OR alTypeAlerte = 'UDF5AS' OR alTypeAlerte = 'UDF6AS' OR alTypeAlerte = 'UDF7AS' OR alTypeAlerte = 'UDF8AS')";

                return reqConditionFlashRAPP;
            }
            set
            {
                reqConditionFlashRAPP = value;
                // bbfRAPP is created only near the end of MainWind_Initialized, after CheckUser
                // has already run once. A set made before then, for example from
                // GestFlashersApresChangementUser during start-up, only stores the value, and this
                // null check keeps that path from throwing.
                if (bbfRAPP != null)
                {
                    bbfRAPP.ReqConditionFlash = value;
                    bbfRAPP.ForceVerif();
                }
            }
        }

        /// <summary>
        /// Flasher bound to the reminders button bRAPP, which is built in MainWind_Initialized with
        /// a 500 ms flash interval and a 30-second check interval. It is null until then.
        /// </summary>
        public ZalteLinCommon.BarButtonFlasher bbfRAPP;
        public MainWindow mw = null;

        /// <summary>
        /// The order of steps matters here. The database settings and the sharing check must be
        /// done before InitializeComponent, because view code reached from the XAML may already use
        /// DBaseRENTAREL.
        /// </summary>
        public MainWindow()
        {
            dt1 = DateTime.Now;
            // Together with OnMainWindowClose, registering this window as the main window makes
            // the application exit when this window closes, even while the dispatcher timers
            // started in MainWind_Initialized are still running.
            Application.Current.MainWindow = this;
            Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose; //C'est mieux pour le dispatchertimer

            // Runs before any of the App path values below are read.
            App.RefreshVariablesApp();

            //IMPORTANT....
            DBaseRENTAREL.dbaseConnectionType = "standalone"; //"hosted" or "standalone"
            // The defaults point to a local standalone database file in the program data folder.
            // For one customer setup the password below can be replaced by a value read further
            // down.
            DBaseRENTAREL.dbaseServer = "(local)";
            DBaseRENTAREL.dbasePath = App.programDataRENTARELFolderPath;
            DBaseRENTAREL.dbasePathFull = App.programDataRENTARELFolderPath;
            DBaseRENTAREL.dbaseFile = "RENTAREL.FDB";
            DBaseRENTAREL.userDBase = "SYSDBA";
            DBaseRENTAREL.pwdDBase = "<database-password>";

            // Writes the running assembly version into the version attribute of info.xml on every
            // start.
            Utility.EditXmlAttr(App.appDataFilesPath, "info.xml", "version", App.FullAssemblyVersion);

            // Each marker file next to the executable turns on one customer flag on Utility. Only
            // the presence of the file is checked, never its content, and a missing file leaves
            // the flag as it was.
            if (System.IO.File.Exists(App.appPath + @"\cust_fenbevel.cfg"))
            {
                Utility.bCustSetup_fenbevel = true;
            }

            if (System.IO.File.Exists(App.appPath + @"\cust_brirovan.cfg"))
            {
                Utility.bCustSetup_brirovan = true;
            }

            if (System.IO.File.Exists(App.appPath + @"\cust_zalreren.cfg"))
            {
                Utility.bCustSetup_zalreren = true;
            }

            if (System.IO.File.Exists(App.appPath + @"\cust_ixderel.cfg"))
            {
                Utility.bCustSetup_ixderel = true;
            }

            if (Utility.bCustSetup_fenbevel)
            {
                // For this customer setup the database password is read from the encrypted
                // config_auth.xml. An empty or missing value keeps the default set above.
                string sPwdDBase = Utility.GetEncryptedXmlAttr(App.configXMLFilesPath, "config_auth.xml", "Application", "dbasepwd", "012345678901234567890123");
                if (!string.IsNullOrEmpty(sPwdDBase))
                    DBaseRENTAREL.pwdDBase = sPwdDBase;
            }

            // CheckNouvelleConnectionDBase is called only while this program has no
            // config_connection.xml yet. It receives the folder names and codes of both this
            // program and the fleet program.
            if (!System.IO.File.Exists(System.String.Format(@"{0}\{1}\config\config_connection.xml", Utility.programDataRENTARELFolderPath, "Tool & Asset Manager 2.0")))
            {
                Utility.CheckNouvelleConnectionDBase("Tool & Asset Manager 2.0", "Vehicle Fleet Manager 4.0", "TAM20", "VFM40");
            }

            // Program code that the database layer uses for this program.
            DBaseRENTAREL.sCodeCeProgramme = "TAM20";

            // Reads the path, name and server from each program's config_connection.xml. A missing
            // attribute reads as "".
            string sDbasePathTAM = Utility.GetXmlAttr(String.Format(@"{0}\{1}\config\", Utility.programDataRENTARELFolderPath, "Tool & Asset Manager 2.0"), "config_connection.xml", "Application", "DBase_path", "");
            string sDbaseNameTAM = Utility.GetXmlAttr(String.Format(@"{0}\{1}\config\", Utility.programDataRENTARELFolderPath, "Tool & Asset Manager 2.0"), "config_connection.xml", "Application", "DBase_name", "");
            string sDbaseServerNameTAM = Utility.GetXmlAttr(String.Format(@"{0}\{1}\config\", Utility.programDataRENTARELFolderPath, "Tool & Asset Manager 2.0"), "config_connection.xml", "Application", "Database_server_name", "");
            string sDbasePathVFM = Utility.GetXmlAttr(String.Format(@"{0}\{1}\config\", Utility.programDataRENTARELFolderPath, "Vehicle Fleet Manager 4.0"), "config_connection.xml", "Application", "DBase_path", "");
            string sDbaseNameVFM = Utility.GetXmlAttr(String.Format(@"{0}\{1}\config\", Utility.programDataRENTARELFolderPath, "Vehicle Fleet Manager 4.0"), "config_connection.xml", "Application", "DBase_name", "");
            string sDbaseServerNameVFM = Utility.GetXmlAttr(String.Format(@"{0}\{1}\config\", Utility.programDataRENTARELFolderPath, "Vehicle Fleet Manager 4.0"), "config_connection.xml", "Application", "Database_server_name", "");

            // The database counts as shared only when all three values match exactly, as an
            // ordinal, case-sensitive string comparison. If neither file has any of the three
            // attributes, all six values are "" and this branch is also taken.
            if (sDbasePathTAM == sDbasePathVFM && sDbaseNameTAM == sDbaseNameVFM && sDbaseServerNameTAM == sDbaseServerNameVFM)
            {
                //On utilise la même dbase.
                DBaseRENTAREL.VFM40UtiliseLaDBase = true;

                // Each nested type of TablesRENTAREL stands for a table. Every table without the
                // "TAM_" prefix is recorded as also used by the fleet program.
                foreach (var tableName in typeof(TablesRENTAREL).BaseType.GetNestedTypes())
                {
                    // For example, a nested type named TAM_Assets is skipped, while one named
                    // Conducteurs is added to the list. The prefix test is case-sensitive.
                    if (!tableName.Name.StartsWith("TAM_"))
                    {
                        DBaseRENTAREL.ListTablesUtiliseesParVFM40.Add(tableName.Name);
                        // Debug.Print is compiled only in debug builds, so release builds list
                        // nothing.
                        Debug.Print(tableName.Name);
                    }
                }
            }

            // Runs last, after the connection settings and the shared-table list are ready.
            InitializeComponent();
        }

        /// <summary>
        /// Builds a thumbnail with size argument 120 from the stored photo bytes. It writes the
        /// thumbnail into ASSFichierPhotoThumbnail of the asset row whose assNoSeq matches, using
        /// its own connection and transaction. If opening, updating or committing fails, the
        /// exception is caught, the row is left as it was, and the calling loop goes on with the
        /// next row.
        /// </summary>
        private void UpdatePicASS(TAM_Assets ass)
        {
            byte[] SmallBa = Utility.MakeThumbnail(ass.ASSFichierPhoto, 120);
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ManipulationsDBase.ConnStrDBase))
                {
                    conn.Open();
                    // OleDb binds ? markers by position, not by name. The image parameter must
                    // therefore be added before the key parameter, matching the order of the
                    // markers in the SQL.
                    OleDbTransaction Trans = conn.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand("UPDATE TAM_Assets SET ASSFichierPhotoThumbnail = ? WHERE assNoSeq = ?", conn, Trans);
                    OleDbParameter pI = new OleDbParameter();
                    // LongVarBinary sends the byte array as a long binary value.
                    pI.OleDbType = OleDbType.LongVarBinary;
                    pI.Value = SmallBa;
                    cmd.Parameters.Add(pI);
                    cmd.Parameters.AddWithValue("?", ass.NoSeq);
                    cmd.ExecuteNonQuery();
                    // Without this commit, disposing the connection at the end of the using block
                    // rolls the open transaction back, and the update is lost.
                    Trans.Commit();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same steps as UpdatePicASS, but with size 450, and it writes to ASSFichierPhoto itself,
        /// so the stored photo is replaced by its reduced copy. MainWind_Initialized calls
        /// UpdatePicASS first, so the 120 thumbnail is made from the original bytes. Swapping the
        /// two calls would make the thumbnail from the 450 copy.
        /// </summary>
        private void UpdatePicReducedSizeASS(TAM_Assets ass)
        {
            byte[] SmallBa = Utility.MakeThumbnail(ass.ASSFichierPhoto, 450);
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ManipulationsDBase.ConnStrDBase))
                {
                    conn.Open();
                    OleDbTransaction Trans = conn.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand("UPDATE TAM_Assets SET ASSFichierPhoto = ? WHERE assNoSeq = ?", conn, Trans);
                    OleDbParameter pI = new OleDbParameter();
                    pI.OleDbType = OleDbType.LongVarBinary;
                    pI.Value = SmallBa;
                    cmd.Parameters.Add(pI);
                    cmd.Parameters.AddWithValue("?", ass.NoSeq);
                    cmd.ExecuteNonQuery();
                    Trans.Commit();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Counterpart of UpdatePicASS for the Conducteurs table. It writes a size-120 thumbnail of
        /// COFichierPhoto into COFichierPhotoThumbnail of the row with matching coNoSeq. Failures
        /// are caught and leave the row unchanged.
        /// </summary>
        private void UpdatePicCO(Conducteur co)
        {
            byte[] SmallBa = Utility.MakeThumbnail(co.COFichierPhoto, 120);
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ManipulationsDBase.ConnStrDBase))
                {
                    conn.Open();
                    OleDbTransaction Trans = conn.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand("UPDATE Conducteurs SET COFichierPhotoThumbnail = ? WHERE coNoSeq = ?", conn, Trans);
                    OleDbParameter pI = new OleDbParameter();
                    pI.OleDbType = OleDbType.LongVarBinary;
                    pI.Value = SmallBa;
                    cmd.Parameters.Add(pI);
                    cmd.Parameters.AddWithValue("?", co.NoSeq);
                    cmd.ExecuteNonQuery();
                    Trans.Commit();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Counterpart of UpdatePicReducedSizeASS for Conducteurs. It replaces coFichierPhoto with
        /// a size-450 copy of itself, so it must run after UpdatePicCO has taken the thumbnail from
        /// the original.
        /// </summary>
        private void UpdatePicReducedSizeCO(Conducteur co)
        {
            byte[] SmallBa = Utility.MakeThumbnail(co.COFichierPhoto, 450);
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ManipulationsDBase.ConnStrDBase))
                {
                    conn.Open();
                    OleDbTransaction Trans = conn.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand("UPDATE Conducteurs SET coFichierPhoto = ? WHERE coNoSeq = ?", conn, Trans);
                    OleDbParameter pI = new OleDbParameter();
                    pI.OleDbType = OleDbType.LongVarBinary;
                    pI.Value = SmallBa;
                    cmd.Parameters.Add(pI);
                    cmd.Parameters.AddWithValue("?", co.NoSeq);
                    cmd.ExecuteNonQuery();
                    Trans.Commit();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Moves a person's photo from a file into the database. It reads the whole file named by
        /// COPhoto, reduces it with size 450, and stores the result in coFichierPhoto of the row
        /// with matching coNoSeq. A missing or unreadable file throws inside the try, and the row
        /// keeps a null photo column.
        /// </summary>
        private void UpdatePicPathToFileCO(Conducteur co)
        {
            try
            {
                // The StreamReader is used only to open the file. The bytes are read through its
                // BaseStream, so the image is not decoded as text.
                using (StreamReader stre = new StreamReader(co.COPhoto))
                {
                    byte[] ba;
                    System.IO.Stream stream = stre.BaseStream;
                    ba = new byte[stream.Length];
                    stream.Read(ba, 0, ba.Length);

                    byte[] SmallBa = Utility.MakeThumbnail(ba, 450);
                    ba = SmallBa;

                    using (OleDbConnection conn = new OleDbConnection(ManipulationsDBase.ConnStrDBase))
                    {
                        conn.Open();
                        OleDbTransaction Trans = conn.BeginTransaction();
                        OleDbCommand cmd = new OleDbCommand("UPDATE Conducteurs SET coFichierPhoto = ? WHERE coNoSeq = ?", conn, Trans);
                        OleDbParameter pI = new OleDbParameter();
                        pI.OleDbType = OleDbType.LongVarBinary;
                        pI.Value = ba; //la photo
                        cmd.Parameters.Add(pI);
                        cmd.Parameters.AddWithValue("?", co.NoSeq);
                        cmd.ExecuteNonQuery();
                        Trans.Commit();
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Asset counterpart of UpdatePicPathToFileCO. It reads the file named by ASSPhoto, reduces
        /// it with size 450 and stores it in assFichierPhoto of the row with matching assNoSeq.
        /// </summary>
        private void UpdatePicPathToFileASS(TAM_Assets ass)
        {
            try
            {
                using (StreamReader stre = new StreamReader(ass.ASSPhoto))
                {
                    byte[] ba;
                    System.IO.Stream stream = stre.BaseStream;
                    ba = new byte[stream.Length];
                    stream.Read(ba, 0, ba.Length);

                    byte[] SmallBa = Utility.MakeThumbnail(ba, 450);
                    ba = SmallBa;

                    using (OleDbConnection conn = new OleDbConnection(ManipulationsDBase.ConnStrDBase))
                    {
                        conn.Open();
                        OleDbTransaction Trans = conn.BeginTransaction();
                        OleDbCommand cmd = new OleDbCommand("UPDATE TAM_Assets SET assFichierPhoto = ? WHERE assNoSeq = ?", conn, Trans);
                        OleDbParameter pI = new OleDbParameter();
                        pI.OleDbType = OleDbType.LongVarBinary;
                        pI.Value = ba; //la photo
                        cmd.Parameters.Add(pI);
                        cmd.Parameters.AddWithValue("?", ass.NoSeq);
                        cmd.ExecuteNonQuery();
                        Trans.Commit();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reloads this program's global rules from the database. MainWind_Initialized calls it
        /// after the login step and before the first tab opens.
        /// </summary>
        public void InitPageMain()
        {
            DBaseRENTAREL.RefreshVarReglesCompilGlobale_TAM();
        }

        /// <summary>
        /// Gives each ribbon button the permission flag for its feature from the current access
        /// level. bNO takes two flags, one for asset notes and one for staff notes. When no access
        /// level is set, nothing is changed and the buttons keep their current state.
        /// </summary>
        private void SetBtnEnabledSelonNivAcces()
        {
            if (null != App.niveauAccesEnCours)
            {
                bCON.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NAEMPL_Creation);
                bRAPP.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NAASS_ONG_Rappels);
                bENT.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NAASS_ONG_EntretiensEffectues);
                bARE.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NAASS_ONG_Reservations);
                bNO.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NAASS_ONG_Notes, App.niveauAccesEnCours.NAEMPL_ONG_Notes);

                bFO.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_Fournisseurs);
                bPI.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_InventairePieces);
                bENTM.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_EntretiensMaitre);
                bOR.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_Commandes);
                bLENTM.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_ListesDEntretiens);
                bSelectionFields.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_ChampsDeSelection);
                bUpdate.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_MiseAJour);
                bLanguage.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_Langue);
                bSettings.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_Parametres);
                bDataConnection.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NACONFIG_ConnexionBaseDeDonnees);

                bUS.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NASECUR_Usagers);
                bNA.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NASECUR_NiveauxDAcces);
                bSecuritySettings.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NASECUR_OptionsDeSecurite);

                bRapportsASS.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NARAPP_ASS);
                bRapportsCON.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NARAPP_EMPL);
                bRapportsFO.SetBtnEnabledSelonNivAcces(App.niveauAccesEnCours.NARAPP_FO);
            }
        }

        private void MainWind_ContentRendered(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Restores the saved window and ribbon layouts, then sets the App customer flags from
        /// marker files. These App flags exist only after Loaded, so the constructor cannot see
        /// them. cust_brirovan and cust_ixderel are checked in both places: in the constructor for
        /// the Utility flags and here for the App flags.
        /// </summary>
        private void MainWind_Loaded(object sender, RoutedEventArgs e)
        {
            Utility.DeserializeDXWindow(this);
            Utility.DeserializeRibbonControl(ribbonControl1);

            if (System.IO.File.Exists(App.appPath + @"\cust_refgridauto.cfg"))
                App.bCustSetup_RefGridAuto = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_rentevik.cfg"))
                App.bCustSetup_Rentevik = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_zalvira.cfg"))
                App.bCustSetup_Zalvira = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_dorrodex.cfg"))
                App.bCustSetup_dorrodex = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_brirovan.cfg"))
                App.bCustSetup_brirovan = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_renritec.cfg"))
                App.bCustSetup_renritec = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_evbetro.cfg"))
                App.bCustSetup_evbetro = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_ixderel.cfg"))
                App.bCustSetup_ixderel = true;

            if (System.IO.File.Exists(App.appPath + @"\cust_improvedperfsch.cfg"))
                App.bCustImprovedPerfSCH = true;

        }

        /// <summary>
        /// Fired by the 30-minute timer that MainWind_Initialized starts.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            UpdateAlertes();
        }

        /// <summary>
        /// Does nothing while App reports that an alert update is already running. Otherwise the
        /// full alert update runs only when the stored date of the last update is before today's
        /// midnight. For example, a last update yesterday at 23:50 triggers it, but one today at
        /// 00:05 does not, so alerts are rebuilt at most about once a day however often the timer
        /// fires.
        /// </summary>
        private void UpdateAlertes()
        {
            if (App.bUpdateAlertesEnCours)
                return;

            DateTime dtLastAlertsUpdate = (DateTime)ManipulationsDBase.GetUneRowUneColumn("SELECT RCDATEDERNIEREMAJALERTES_TAM FROM ReglesCompil");
            if (dtLastAlertsUpdate < DateTime.Today)
            {
                App.UpdateToutesAlertes();
            }
        }

        /// <summary>
        /// Saves the window layout, then each open document panel, then the ribbon. These match the
        /// restores in MainWind_Loaded.
        /// </summary>
        private void MainWind_Closing(object sender, CancelEventArgs e)
        {
            Utility.SerializeDXWindow(this);
            SerializeShownDocumentPanel();
            Utility.SerializeRibbonControl(ribbonControl1);
        }

        /// <summary>
        /// Only a true dialog result re-initialises the program for the new connection. Closing or
        /// cancelling gives false or null and changes nothing.
        /// </summary>
        private void bDataConnection_ItemClick(object sender, ItemClickEventArgs e)
        {
            dxwInfoConnVSComm info = new dxwInfoConnVSComm();
            info.Owner = this;
            var resConn = info.ShowDialog();
            if (resConn == true)
                App.InitAppForNewDBaseConnection();
        }

        private void bAssets_ItemClick(object sender, ItemClickEventArgs e)
        {
            long ticks1 = DateTime.Now.Ticks;

            // The tab is named "dpViewAssets". Later clicks select that tab instead of opening a
            // second one.
            ShowUserViewInDockPanel(documentGroup1, "ViewAssets", "", Traduction.sArticles, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/tam_16.png", UriKind.Absolute)));

            long ticks2 = DateTime.Now.Ticks;
            Debug.Print((ticks1 - ticks2).ToString());
        }

        private void bTousEmpl_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewConducteurs", "", Traduction.sPersonnel, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/Employee_16_or.png", UriKind.Absolute)));
        }

        /// <summary>
        /// Opens or selects a tab in dgr. The panel is named "dp" followed by altNomView, or by
        /// NomView when altNomView is null or "", but the XAML is always loaded from NomView. This
        /// lets several tabs share one view file. For example, NomView "ViewRapports" with
        /// altNomView "ViewRapportsASS" gives a panel "dpViewRapportsASS" loaded from
        /// UserCont_View\ViewRapports.xaml. The method returns the created or found panel.
        /// </summary>
        public DocumentPanel ShowUserViewInDockPanel(DocumentGroup dgr, string NomView, string altNomView, string sCaptionTab, bool bForceReouverture, ImageSource image = null)
        {
            DPJustLoaded = false;

            string txtNomView = NomView;
            if (altNomView == null)
                altNomView = "";

            if (altNomView != "")
                txtNomView = altNomView.ToString();


            // Forcing a reopen removes every panel in the group, not only the one for this view.
            // Each tab is therefore rebuilt on demand, for example after the lock button's login.
            if (bForceReouverture)
                dgr.Items.RemoveAll(item => item != null);

            // FirstOrDefault gives null when no panel has this name yet, and that null leads to
            // creating one.
            DocumentPanel dp = (DocumentPanel)(dgr.Items.FirstOrDefault(x => x.Name == "dp" + txtNomView));

            if (dp == null)
            {
                Mouse.OverrideCursor = Cursors.Wait; //c'est pour le longtemps que mettent certaines fenêtres pour apparaître

                //L'ouverture des premières fenêtres (avant aussi l'apparition du splashscreen) est ralentie si bindé dans le LayoutControl
                //On désactive donc tous les IsVisibleChanged en attendant.
                if (dgr.SelectedItem != null)
                {
                    List<GridControlAddEditDelVSComm> lst2 = Utility.GetLogicalChildCollection<GridControlAddEditDelVSComm>(dgr.SelectedItem);
                    foreach (GridControlAddEditDelVSComm gc in lst2)
                        gc.DontDoIsVisibleChanged = true;

                    dp = dlmMain.DockController.AddDocumentPanel(dgr, new Uri(string.Format("UserCont_View\\{0}.xaml", NomView), UriKind.Relative));

                    foreach (GridControlAddEditDelVSComm gc in lst2)
                        gc.DontDoIsVisibleChanged = false;
                }
                else
                {
                    dp = dlmMain.DockController.AddDocumentPanel(dgr, new Uri(string.Format("UserCont_View\\{0}.xaml", NomView), UriKind.Relative));
                }

                // The name must be set here, because every later lookup, including the First call
                // below and the report loaders' FirstOrDefault, finds the panel only by "dp" plus
                // txtNomView.
                dp.Name = "dp" + txtNomView;
                dp.TabCaption = sCaptionTab;
                // A null image hides the caption image instead of showing an empty one.
                if (image == null)
                {
                    dp.ShowCaptionImage = false;
                }
                else
                {
                    dp.ShowCaptionImage = true;
                    dp.CaptionImage = image;
                }

                DPJustLoaded = true;
            }

            // After creation or reuse the panel must exist, so First is used. It throws if the
            // panel is absent.
            dp = (DocumentPanel)dgr.Items.First(x => x.Name == "dp" + txtNomView);
            // Selecting a tab changes the visibility of its grids. Their IsVisibleChanged handling
            // is held off for the switch and restored right after.
            List<GridControlAddEditDelVSComm> lst = Utility.GetLogicalChildCollection<GridControlAddEditDelVSComm>(dp);
            foreach (GridControlAddEditDelVSComm gc in lst)
                gc.DontDoIsVisibleChanged = true;

            dgr.SelectedTabIndex = dgr.Items.IndexOf(dp);

            foreach (GridControlAddEditDelVSComm gc in lst)
                gc.DontDoIsVisibleChanged = false;

            return dp;
        }
        private void bUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewUsagers", "", Traduction.sUsagers, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/user_16_or.png", UriKind.Absolute)));
        }
        private void bAccessLevel_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewNiveauxAcces", "", Traduction.sNiveauxDAcces, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/accesslevel_16_or.png", UriKind.Absolute)));
        }
        private void bSelectionFields_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewChampsDeSelection", "", Traduction.sChampsDeSelection, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/selectionfields_16_or.png", UriKind.Absolute)));
        }
        private void bReminders_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewRappels", "", Traduction.sRappels, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/reminder_16_or.png", UriKind.Absolute)));
        }
        private void bCompletedServices_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewENT", "", Traduction.sEntretiensEffectues, false, new BitmapImage(new Uri("pack://application:,,,/Resources/completedservices_16_or.png",
                UriKind.Absolute)));
        }
        private void bNote_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewNO", "", Traduction.sNotes, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/note_16_or.png", UriKind.Absolute)));
        }
        private void bGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewGA", "", Traduction.sGroupesDArticles, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/toolkit_16.png", UriKind.Absolute)));
        }
        private void bVendor_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewFO", "", Traduction.sFournisseurs, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/vendor_16_or.png", UriKind.Absolute)));
        }
        private void bParts_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewPI", "", Traduction.sPieces, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/parts_16_or.png", UriKind.Absolute)));
        }
        private void bOR_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewOR", "", Traduction.sCommandes, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/orders_16_or.png", UriKind.Absolute)));
        }
        private void bServices_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewENTM", "", Traduction.sEntretiensMaitre, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/Technician_16_or.png", UriKind.Absolute)));
        }
        private void bListServices_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewLENT", "", Traduction.sListesEntretiensMaitre, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/list_16_or.png", UriKind.Absolute)));
        }

        /// <summary>
        /// Opens the security options as a modal dialog owned by this window.
        /// </summary>
        private void bSecuritySettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            dxwOptionsSecurite info = new dxwOptionsSecurite();
            info.Owner = this;
            info.ShowDialog();
        }
        /// <summary>
        /// With security off, a message is shown and the buttons are refreshed. With security on,
        /// the login dialog runs. After a successful login the buttons follow the new user's level,
        /// and the assets tab is forced open again, which closes every other tab. lockTimer calls
        /// this method with null arguments, which it never reads.
        /// </summary>
        private void bLockSoftware_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!App.IsSecuriteActive)
            {
                DXMessageBox.Show(MultiLang.ml.ml_string(1758, "La gestion des usagers est désactivée! Impossible de vérouiller. Vous pouvez activer la gestion des usagers via le bouton 'Options' dans l'onglet 'Sécurité'"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                SetBtnEnabledSelonNivAcces();
                return;
            }
            else
            {
                if (CheckUser())
                {
                    SetBtnEnabledSelonNivAcces();
                    ShowUserViewInDockPanel(documentGroup1, "ViewAssets", "", Traduction.sArticles, true, new BitmapImage(new Uri("pack://application:,,,/Resources/tam_16.png", UriKind.Absolute)));
                }
            }
        }

        /// <summary>
        /// After the settings dialog, if the asset grid must be refreshed, the assets tab is
        /// removed and reopened so it is built from the view again. Passing null as altNomView is
        /// treated like "", so the name stays "dpViewAssets".
        /// </summary>
        private void bSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            dxwParametres info = new dxwParametres();
            info.Owner = this;
            info.ShowDialog();

            if (info.MustRefreshGridVE)
            {
                List<DocumentPanel> lst = Utility.GetLogicalChildCollection<DocumentPanel>(documentGroup1);

                foreach (DocumentPanel dp in lst)
                {
                    if (dp.Name == "dpViewAssets")
                    {
                        documentGroup1.Items.Remove(dp);
                        ShowUserViewInDockPanel(documentGroup1, "ViewAssets", null, Traduction.sArticles, false, new BitmapImage(new Uri("pack://application:,,,/Resources/tam_16.png", UriKind.Absolute)));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only after a successful login. With security on, the login form opens
        /// prefilled with the last username. On success, the current user's name is saved encrypted
        /// in config_auth.xml, or "admin" if there is no current user, and the app variables and
        /// flasher query are refreshed. A cancelled login requests shutdown and returns false. With
        /// security off, the flasher query is refreshed, the admin level is granted, and the method
        /// returns false.
        /// </summary>
        private bool CheckUser()
        {
            if (App.IsSecuriteActive)
            {
                LoginForm If = new LoginForm();
                If.DefUserName = App.LastUsernameUsed;
                var res = If.ShowDialog();
                if (res == true)
                {
                    if (App.usagersEnCours != null)
                        App.LastUsernameUsed = App.usagersEnCours.USUsername;
                    else
                        App.LastUsernameUsed = "admin";

                    Utility.EditEncryptedXmlAttr(App.configXMLFilesPath, "config_auth.xml", "Last_username", App.LastUsernameUsed, "012345678901234567890123");

                    App.RefreshVariablesApp();
                    GestFlashersApresChangementUser();
                    return true;
                }
                else
                    Application.Current.Shutdown();
            }
            else
            {
                GestFlashersApresChangementUser();
                App.SetNiveauAccesAdmin();
            }
            return false;
        }

        /// <summary>
        /// Assigns the query through the property setter, so the flasher takes the query and checks
        /// at once when it already exists.
        /// </summary>
        private void GestFlashersApresChangementUser()
        {
            ReqConditionFlashRAPP = @"SELECT COUNT(alNoSeq) FROM Alertes WHERE (alTypeAlerte = 'ASSRET' OR alTypeAlerte = 'TAMENT' OR alTypeAlerte = 'TAMNO' OR alTypeAlerte = 'INVENT' OR alTypeAlerte = 'UDF1CO' OR alTypeAlerte = 'UDF2CO' OR alTypeAlerte = 'UDF3CO' OR alTypeAlerte = 'UDF4CO' OR alTypeAlerte = 'UDF5CO' OR alTypeAlerte = 'UDF6CO' OR alTypeAlerte = 'UDF7CO' OR alTypeAlerte = 'UDF8CO' OR alTypeAlerte = 'UDF1AS' OR alTypeAlerte = 'UDF2AS' OR alTypeAlerte = 'UDF3AS' OR alTypeAlerte = 'UDF4AS' OR alTypeAlerte = 'UDF5AS' OR alTypeAlerte = 'UDF6AS' OR alTypeAlerte = 'UDF7AS' OR alTypeAlerte = 'UDF8AS')";
        }

        /// <summary>
        /// Saves each open tab under its panel name, for example "dpViewAssets". The exact type
        /// test skips any item whose type is not DocumentPanel itself.
        /// </summary>
        private void SerializeShownDocumentPanel()
        {
            foreach (var v in documentGroup1.Items)
            {
                if (v.GetType() == typeof(DocumentPanel))
                {
                    Utility.SerializeView(v, v.Name);
                }
            }
        }

        /// <summary>
        /// Opens the support window as a modal dialog with no owner set.
        /// </summary>
        private void bHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            dxwSupport win = new dxwSupport();
            win.ShowDialog();
        }

        /// <summary>
        /// Checks for a newer version under the program code TAM20. If one exists, the update
        /// dialog opens; otherwise an up-to-date message is shown.
        /// </summary>
        private void bUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Utility.IsNewerVersionAvailable("TAM20"))
            {
                dxwMiseAJourVSCOMM dxw = new dxwMiseAJourVSCOMM();
                dxw.CodeApp = "TAM20";
                dxw.ShowDialog();
            }
            else
                DXMessageBox.Show(MultiLang.ml.ml_string(1759, "Votre version est à jour!"), App.AppTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void bRapportsCON_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadViewRapportsPER();
        }

        private void bRapportsFO_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadViewRapportsFO();
        }

        private void bRapportsASS_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadViewRapportsASS();
        }

        private void bRapportsSCH_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadViewRapportsSCH();
        }

        /// <summary>
        /// When the language choice is confirmed, the saved ribbon.xml is deleted so
        /// MainWind_Loaded has no ribbon layout from the old language to restore.
        /// Utility.bDontSerializeToolbar is also set. The selection form is closed in both cases.
        /// </summary>
        private void bLanguage_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectLanguage frmSelectLanguage = new SelectLanguage();
            if (frmSelectLanguage.LoadSettingsAndShow(true))
            {
                string pathRibbon = Utility.layoutXMLFilesPath + @"ribbon\" + "ribbon.xml";
                if (System.IO.File.Exists(pathRibbon))
                    System.IO.File.Delete(pathRibbon); //Pour éviter que ce soit le ribbon.xml qui soit démo et qui contient les options relatives au langage en cours

                ZalteLinCommon.Utility.bDontSerializeToolbar = true;
            }
            frmSelectLanguage.Close();
        }

        /// <summary>
        /// The distributor version shows a message with the distributor's contact details. The
        /// other version opens the purchase dialog.
        /// </summary>
        private void bDemo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (App.IsVersionDistributeur)
            {
                DXMessageBox.Show(String.Format("Contactez {0} à l'adresse suivante pour faire l'achat de {1} {2} : {3}", App.NomDistributeur, App.AppTitle, App.MajorVersionApp, App.EmailSupport)
                    , App.AppTitle + " " + App.MajorVersionApp, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                dxwAchat info = new dxwAchat();
                info.ShowDialog();
            }
        }

        private void bARE_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewARE", "", Traduction.sReservations, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/reserv_16_or.png", UriKind.Absolute)));
        }

        /// <summary>
        /// Opens or selects the "dpViewRapportsSCH" tab from the shared ViewRapports view and fills
        /// it only when it was just created. The list holds the rental-cost report first when the
        /// Rentevik flag is on, then four site reports. Each report gets the schInactif field,
        /// which is kept in its detail fields but never shown in the report. The list and the main
        /// data table are then handed to the view.
        /// </summary>
        private void LoadViewRapportsSCH()
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewRapports", "ViewRapportsSCH", Traduction.sRapports + " " + Traduction.sChantiers.ToLower(), false, new BitmapImage(new Uri("pack://application:,,,/Resources/report_16_or.png", UriKind.Absolute)));

            if (DPJustLoaded)
            {
                // The tab was just created by the call above, so this lookup by its alt name finds
                // it.
                DocumentPanel dp = (DocumentPanel)(documentGroup1.Items.FirstOrDefault(x => x.Name == "dpViewRapportsSCH"));
                List<AfficheRapport> lAff = new List<AfficheRapport>();

                if (App.bCustSetup_Rentevik)
                    lAff.Add(new AfficheRapport_FraisLocation());

                lAff.Add(new AfficheRapport_SCH_Assets());
                lAff.Add(new AfficheRapport_SCH_AssetsTime());
                lAff.Add(new AfficheRapport_SCH_AssetsMovements());
                lAff.Add(new AfficheRapport_SCH_PartsMovements());

                foreach (AfficheRapport ar in lAff)
                {
                    // GetListeChamps is given one field name, and [0] takes the first field it
                    // returns.
                    ar.LCD_Detail.Add(TablesRENTAREL.SF_Chantiers.GetListeChamps(new List<String> { "schInactif" })[0]);
                    ar.LCD_Detail.SetJamaisVisibleDansRapport("schInactif", true);
                }
                ((dp.Control as ViewRapports).ListeAffRap) = lAff;

                ((dp.Control as ViewRapports).AffDataTable_MainList) = new AfficheDataTable_SCH();
            }
        }

        /// <summary>
        /// Fills a new supplier reports tab with three reports: suppliers, maintenance grouped by
        /// default by supplier with type (that column hidden in the report), and orders selectable
        /// by supplier with type. Report classes used on several tabs get their own NomAltObjet
        /// here; for example, the maintenance report is "AfficheRapport_ENT_FO" here and
        /// "AfficheRapport_ENT_ASS" on the assets tab.
        /// </summary>
        private void LoadViewRapportsFO()
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewRapports", "ViewRapportsFO", Traduction.sRapports + " " + Traduction.sFournisseurs.ToLower(), false, new BitmapImage(new Uri("pack://application:,,,/Resources/report_16_or.png", UriKind.Absolute)));

            if (DPJustLoaded)
            {
                DocumentPanel dp = (DocumentPanel)(documentGroup1.Items.FirstOrDefault(x => x.Name == "dpViewRapportsFO"));
                List<AfficheRapport> lAff = new List<AfficheRapport>();

                lAff.Add(new AfficheRapport_FO());

                AfficheRapport ar4 = new AfficheRapport_ENT { NomAltObjet = "AfficheRapport_ENT_FO", GroupField1 = App.cdsFournisseurAvecType, sGroupFieldParDefaut1 = App.cdsFournisseurAvecType.NomColonne, ChampItemsSelList = App.cdsFournisseurAvecType };
                ar4.LCD_Detail.SetIsHiddenDansRapport(App.cdsFournisseurAvecType.NomColonne, true);
                lAff.Add(ar4);

                AfficheRapport ar7 = new AfficheRapport_OR { NomAltObjet = "AfficheRapport_OR_FO", ChampItemsSelList = App.cdsFournisseurAvecType };
                lAff.Add(ar7);

                ((dp.Control as ViewRapports).ListeAffRap) = lAff;

                ((dp.Control as ViewRapports).AffDataTable_MainList) = new AfficheDataTable_FO();
            }
        }

        /// <summary>
        /// Fills a new asset reports tab with nine reports, including history with its Asset column
        /// hidden, labour grouped by asset, and maintenance with its detail. Every report then gets
        /// the assInactif field, never shown in the report. The caption is set last, because it
        /// reads PrintTitle from the main-list table assigned just before.
        /// </summary>
        private void LoadViewRapportsASS()
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewRapports", "ViewRapportsASS", Traduction.sRapports + " " + Traduction.sArticles.ToLower(), false, new BitmapImage(new Uri("pack://application:,,,/Resources/report_16_or.png", UriKind.Absolute)));

            if (DPJustLoaded)
            {
                DocumentPanel dp = (DocumentPanel)(documentGroup1.Items.FirstOrDefault(x => x.Name == "dpViewRapportsASS"));
                List<AfficheRapport> lAff = new List<AfficheRapport>();

                lAff.Add(new AfficheRapport_ASS());
                lAff.Add(new AfficheRapport_SV());
                lAff.Add(new AfficheRapport_INC { NomAltObjet = "AfficheRapport_INC_ASS" });
                lAff.Add(new AfficheRapport_NO());
                lAff.Add(new AfficheRapport_RAPP());
                var ar5 = new AfficheRapport_HISTORIQUE(null) { NomAltObjet = "AfficheRapport_HISTORIQUE_ASS" };
                ar5.LCD_Detail.SetIsHiddenDansRapport("Asset", true);
                lAff.Add(ar5);

                // The asset field serves as the labour report's selection list, its grouping field
                // and its default grouping column name.
                ChampsDBase cdsAsset = App.cdsAssets;
                lAff.Add(new AfficheRapport_Labor() { NomAltObjet = "AfficheRapport_Labor_ASS", ChampItemsSelList = cdsAsset, GroupField1 = cdsAsset, sGroupFieldParDefaut1 = cdsAsset.NomColonne });
                lAff.Add(new AfficheRapport_ENT { NomAltObjet = "AfficheRapport_ENT_ASS" });

                var ar6 = new AfficheRapport_ENT_DETAIL() { NomAltObjet = "AfficheRapport_ENT_DETAIL", ChampItemsSelList = App.cdsAssets };
                lAff.Add(ar6);

                foreach (AfficheRapport ar in lAff)
                {
                    ar.LCD_Detail.Add(TablesRENTAREL.TAM_Assets.GetListeChamps(new List<String> { "assInactif" })[0]);
                    ar.LCD_Detail.SetJamaisVisibleDansRapport("assInactif", true);
                }
                ((dp.Control as ViewRapports).ListeAffRap) = lAff;

                ((dp.Control as ViewRapports).AffDataTable_MainList) = new AfficheDataTable_ASS();
                (dp).Caption = Traduction.sRapports + " " + ((dp.Control as ViewRapports).AffDataTable_MainList).PrintTitle;
            }
        }

        /// <summary>
        /// Fills a new personnel reports tab. cd2 is the person number-and-name field, titled with
        /// the person label. It is used as the selection list and the default grouping for the
        /// labour, notes, history and incident reports. Every report then gets the coInactif field,
        /// never shown in the report.
        /// </summary>
        private void LoadViewRapportsPER()
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewRapports", "ViewRapportsPER", Traduction.sRapports + " " + Traduction.sPersonnel.ToLower(), false, new BitmapImage(new Uri("pack://application:,,,/Resources/report_16_or.png", UriKind.Absolute)));

            if (DPJustLoaded)
            {
                DocumentPanel dp = (DocumentPanel)(documentGroup1.Items.FirstOrDefault(x => x.Name == "dpViewRapportsPER"));
                List<AfficheRapport> lAff = new List<AfficheRapport>();

                AfficheRapport ar1 = new AfficheRapport_PER();
                lAff.Add(ar1);
                lAff.Add(new AfficheRapport_PER_ASS());

                ChampsDBase cd2 = App.cdsConducteurNumeroEtNomConducteur;
                cd2.TitreColonne = Traduction.sPersonne;
                lAff.Add(new AfficheRapport_Labor() { NomAltObjet = "AfficheRapport_Labor_PER", ChampItemsSelList = cd2, GroupField1 = cd2, sGroupFieldParDefaut1 = cd2.NomColonne });

                AfficheRapport ar5 = new AfficheRapport_NO() { NomAltObjet = "AfficheRapport_NO_PER", ChampItemsSelList = App.cdsConducteurNumeroEtNomConducteur };
                // In the notes report, the detail column that matches the asset field is replaced
                // by the person field, and grouping defaults to that person column.
                ChampsDBase cd3 = ar5.LCD_Detail.Find(cd => cd.NomColonne == App.cdsAssets.NomColonne);
                ar5.LCD_Detail.Remove(cd3);
                ar5.LCD_Detail.Add(cd2);
                ar5.GroupField1 = cd2;
                ar5.sGroupFieldParDefaut1 = ar5.GroupField1.NomColonne;
                lAff.Add(ar5);

                // SQL text for a piece: "(barcode) number - description", with the barcode part
                // only when the barcode is not empty. For example, barcode B12, number P7 and
                // description Hose give "(B12) P7 - Hose"; with an empty barcode the result is "P7
                // - Hose". The asset text is built the same way, and smaDescription is added only
                // when it is not NULL.
                string req_piNumero = @"(CASE WHEN piBarcode <> '' THEN '(' || piBarcode || ') ' ELSE '' END) || piNumero || ' - ' || piDescription";
                string req_assDescription = @"((CASE WHEN assBarcode <> '' THEN '(' || assBarcode || ') ' ELSE '' END) || assDescription || ' - ' || (CASE WHEN smaDescription IS NULL THEN '' ELSE smaDescription || ' - ' END) || assModele)";
                // Computed detail column named Asset. A non-zero dcioNoAssets gives the article
                // label and the asset text. Otherwise a non-zero dcioNoPieces gives the piece
                // label, the piece text and the quantity cast to NUMERIC(18,2). Otherwise the
                // value is 'N/D'. The translated labels are placed in the SQL as literals, so they
                // follow the language in use when the tab is built.
                ChampsDBase cd_DOL = new ChampsDBase() { NomTable = "TAM_Assets", NomChamps = @"(CASE WHEN dcioNoAssets <> 0 THEN '" + Traduction.sArticle + @" : ' || " + req_assDescription + " WHEN dcioNoPieces <> 0 THEN '" + Traduction.sPiece + @" : ' || " + req_piNumero + @" || ' (" + Traduction.sQte + @" : ' || CAST(dcioQte AS NUMERIC(18,2)) || ')' ELSE 'N/D' END)", NomColonne = "Asset", TypeChamps = "VARCHAR", TitreColonne = Traduction.sDetail, DefaultGridColLen = 200 };

                // The history report uses the computed column above. Its person number-and-name
                // column is hidden, because the report is already grouped by that person.
                AfficheRapport ar6 = new AfficheRapport_HISTORIQUE(cd_DOL) { NomAltObjet = "AfficheRapport_HISTORIQUE_PER", ChampItemsSelList = cd2, GroupField1 = App.cdsConducteurNumeroEtNomConducteur, sGroupFieldParDefaut1 = App.cdsConducteurNumeroEtNomConducteur.NomColonne, PrintTitle = Traduction.sJournalDesTransactions };
                ar6.LCD_Detail.SetIsHiddenDansRapport("NumeroEtNomConducteur", true);
                lAff.Add(ar6);

                lAff.Add(new AfficheRapport_INC() { NomAltObjet = "AfficheRapport_INC_PER", ChampItemsSelList = cd2, GroupField1 = cd2, sGroupFieldParDefaut1 = cd2.NomColonne });

                foreach (AfficheRapport ar in lAff)
                {
                    ar.LCD_Detail.Add(TablesRENTAREL.Conducteurs.GetListeChamps(new List<String> { "coInactif" })[0]);
                    ar.LCD_Detail.SetJamaisVisibleDansRapport("coInactif", true);
                }

                ((dp.Control as ViewRapports).ListeAffRap) = lAff;

                ((dp.Control as ViewRapports).AffDataTable_MainList) = new AfficheDataTable_Conducteurs();
            }
        }

        private void bSCH_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewSCH", "", Traduction.sChantiers, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/workorder_16_or.png", UriKind.Absolute)));
        }

        /// <summary>
        /// When Enter is pressed, opens the help center search in the default browser, with the box
        /// text escaped as the query. An empty box gives an empty query.
        /// </summary>
        private void txtSearchHelpCenter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var tb = (DevExpress.Xpf.Editors.TextEdit)sender;
                string txtTosearch = Convert.ToString(tb.EditValue);
                Process.Start("https://support.helpcenter.example/hc/en-us/search?query=" + Uri.EscapeDataString(txtTosearch));
            }
        }

        /// <summary>
        /// Opens the same tab, with the same name, as bGroup_ItemClick.
        /// </summary>
        private void bGA_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowUserViewInDockPanel(documentGroup1, "ViewGA", "", Traduction.sGroupesDArticles, false,
                new BitmapImage(new Uri("pack://application:,,,/Resources/toolkit_16.png", UriKind.Absolute)));
        }

        /// <summary>
        /// Start-up sequence. After the database connection is awaited, the rest runs back on the
        /// UI thread: photo migrations, the config_auth.xml check, the security flag, the lock
        /// delay and admin password, the login, the config_general.xml check, rules, the assets
        /// tab, the demo notice, the title, buttons, the flasher, timers and the update check. The
        /// login comes before InitPageMain and before the first tab, so those run under the
        /// logged-in user's settings.
        /// </summary>
        private async void MainWind_Initialized(object sender, EventArgs e)
        {
            await App.ConnectDBase();

            // One-time migration. A missing attribute reads as "False", so the migration runs;
            // once it finishes, the flag becomes "True" and later starts skip it. If the program
            // stops mid-loop, the flag is not written, and the next start repeats the loop. Rows
            // already moved are skipped by the null test.
            string sCheckIfPicAreFiles = Utility.GetXmlAttr(Utility.configXMLFilesPath, "operations.xml", "Application", "CheckIfPicAreFiles", "False");
            if (sCheckIfPicAreFiles == "False")
            {
                List<int> lNoSeqASS = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("assNoSeq", "TAM_Assets", "");
                foreach (int noSeqASS in lNoSeqASS)
                {
                    TAM_Assets ass = new TAM_Assets(noSeqASS);
                    // Only rows that still have a photo path and no stored photo bytes are moved.
                    if (!string.IsNullOrEmpty(ass.ASSPhoto) && ass.ASSFichierPhoto == null)
                    {
                        UpdatePicPathToFileASS(ass);
                    }
                }

                List<int> lNoSeqCO = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("coNoSeq", "Conducteurs", "");
                foreach (int noSeqCO in lNoSeqCO)
                {
                    Conducteur co = new Conducteur(noSeqCO);
                    if (!string.IsNullOrEmpty(co.COPhoto) && co.COFichierPhoto == null)
                    {
                        UpdatePicPathToFileCO(co);
                    }
                }

                Utility.EditXmlAttr(Utility.configXMLFilesPath, "operations.xml", "CheckIfPicAreFiles", "True");
            }

            // Second one-time migration. Each row with stored photo bytes but no thumbnail gets a
            // thumbnail first, and then its photo is shrunk. Doing it in this order keeps the
            // thumbnail taken from the original.
            string sCheckIfPicFilesHaveThumbnail = Utility.GetXmlAttr(Utility.configXMLFilesPath, "operations.xml", "Application", "CheckIfPicFilesHaveThumbnail", "False");
            if (sCheckIfPicFilesHaveThumbnail == "False")
            {
                List<int> lNoSeqASS = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("assNoSeq", "TAM_Assets", "");
                foreach (int noSeqASS in lNoSeqASS)
                {
                    TAM_Assets ass = new TAM_Assets(noSeqASS);
                    if (ass.ASSFichierPhoto != null && ass.ASSFichierPhotoThumbnail == null)
                    {
                        UpdatePicASS(ass);
                        UpdatePicReducedSizeASS(ass);
                    }
                }

                List<int> lNoSeqCO = ManipulationsDBase.GetMultipleRowsUneColumnFromInt("coNoSeq", "Conducteurs", "");
                foreach (int noSeqCO in lNoSeqCO)
                {
                    Conducteur co = new Conducteur(noSeqCO);
                    if (co.COFichierPhoto != null && co.COFichierPhotoThumbnail == null)
                    {
                        UpdatePicCO(co);
                        UpdatePicReducedSizeCO(co);
                    }
                }

                Utility.EditXmlAttr(Utility.configXMLFilesPath, "operations.xml", "CheckIfPicFilesHaveThumbnail", "True");
            }

            // When config_auth.xml is missing, the folders are created and the file is written
            // with a lock delay of 120 and the last username "admin", then encrypted under the
            // same key used by every later read. The writer path joins the folder and file name
            // with no separator, so it relies on configXMLFilesPath ending in a backslash.
            if (!System.IO.File.Exists(String.Format(@"{0}\{1}", App.configXMLFilesPath, "config_auth.xml")))
            {
                if (!System.IO.Directory.Exists(App.programDataRENTARELFolderPath))
                {
                    System.IO.Directory.CreateDirectory(App.programDataRENTARELFolderPath);
                }
                if (!System.IO.Directory.Exists(App.configXMLFilesPath))
                {
                    System.IO.Directory.CreateDirectory(App.configXMLFilesPath);
                }
                using (XmlWriter writer = XmlWriter.Create(String.Format(@"{1}{0}", "config_auth.xml", App.configXMLFilesPath)))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Application");
                    writer.WriteAttributeString("Timer_lock", "120");
                    writer.WriteAttributeString("Last_username", "admin");
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Close();
                }
                Utility.EncryptXmlDoc(String.Format(@"{0}\{1}", App.configXMLFilesPath, "config_auth.xml"), "Application", "012345678901234567890123");
            }

            // Security is on only when the stored value is exactly 1. Any other number turns it
            // off.
            int iSecuriteActive = Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT rcSecuriteActive_TAM FROM ReglesCompil"));
            if (iSecuriteActive == 1)
            {
                App.IsSecuriteActive = true;
            }
            else
            {
                App.IsSecuriteActive = false;
            }

            // An empty Timer_lock keeps the current value of TimerLockAppMin. With the default
            // file, it becomes 120 minutes.
            if (Utility.GetEncryptedXmlAttr(App.configXMLFilesPath, "config_auth.xml", "Application", "Timer_lock", "012345678901234567890123") != "") {
                App.TimerLockAppMin = Convert.ToInt32(Utility.GetEncryptedXmlAttr(App.configXMLFilesPath, "config_auth.xml", "Application", "Timer_lock", "012345678901234567890123"));
            }

            App.AdminPassword = (ManipulationsDBase.GetUneRowUneColumn("SELECT rcMotPasseAdmin_TAM FROM ReglesCompil")).ToString();

            // The saved last username prefills the login form. The return value of CheckUser is
            // not used here; a cancelled login has already requested shutdown.
            App.LastUsernameUsed = Utility.GetEncryptedXmlAttr(App.configXMLFilesPath, "config_auth.xml", "Application", "Last_username", "012345678901234567890123");
            CheckUser();

            // Creates config_general.xml when missing, with DontRemindUpd set to "0", so the
            // update check at the end of this method runs.
            if (!System.IO.File.Exists(String.Format(@"{0}\{1}", App.configXMLFilesPath, "config_general.xml")))
            {
                if (!System.IO.Directory.Exists(App.programDataRENTARELFolderPath))
                {
                    System.IO.Directory.CreateDirectory(App.programDataRENTARELFolderPath);
                }
                if (!System.IO.Directory.Exists(App.configXMLFilesPath))
                {
                    System.IO.Directory.CreateDirectory(App.configXMLFilesPath);
                }
                using (XmlWriter writer = XmlWriter.Create(String.Format(@"{1}{0}", "config_general.xml", App.configXMLFilesPath)))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Application");
                    writer.WriteAttributeString("DontRemindUpd", "0");
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Close();
                }
            }

            InitPageMain();

            ShowUserViewInDockPanel(documentGroup1, "ViewAssets", "", Traduction.sArticles, false, new BitmapImage(new Uri("pack://application:,,,/Resources/tam_16.png", UriKind.Absolute)));

            // When RetInfoEdition returns true, the demo button is shown and the demo window opens
            // as a modal dialog before the title is set.
            if (App.RetInfoEdition())
            {
                bDemo.IsVisible = true;
                windDemo wDem = new windDemo();
                wDem.Owner = this;
                wDem.ShowDialog();
            }

            string titreApp = App.AppTitle + " " + App.MajorVersionApp;
            // In demo mode, the title gets the number of trial days left.
            if (App.IsModeDemo)
            {
                titreApp += MultiLang.ml.ml_string(1756, " --- Période d'essai : ") + App.NbreJoursRestants + MultiLang.ml.ml_string(1757, " jours restants");
            }
            Title = titreApp;

            SetBtnEnabledSelonNivAcces();

            // The flasher is created only here, so the query set during the login above was only
            // stored. It now receives the query from the getter.
            bbfRAPP = new BarButtonFlasher { BBI = bRAPP, ReqConditionFlash = ReqConditionFlashRAPP,
                ImgAltBtnRappels = new BitmapImage(new Uri("pack://application:,,,/Resources/Reminder_32_red.png", UriKind.Absolute)),
                IntervalleFlashEnMS = 500, IntervalleVerifEnSec = 30 };

            // Checks alerts once at start; after that, the timer checks every 30 minutes.
            UpdateAlertes();

            DispatcherTimer updateTimer = new DispatcherTimer();
            updateTimer.Tick += updateTimer_Tick;
            // Both connection types use a 30-minute interval.
            if (DBaseRENTAREL.dbaseConnectionType == "hosted")
                updateTimer.Interval = new TimeSpan(0, 0, 30, 0, 0);
            else
                updateTimer.Interval = new TimeSpan(0, 0, 30, 0, 0);
            updateTimer.Start();

            // With security on, TimerLockAppMin minutes without a key, click or wheel lock the
            // program as the lock button does, unless a login is already showing.
            DateTime dtDerniereEntree = DateTime.Now;
            // PreProcessInput sees input for the whole application, so keys and clicks in dialogs
            // also reset the idle time. Mouse movement alone does not reset it. dtDerniereEntree
            // is captured and shared by this handler and the lock timer.
            InputManager.Current.PreProcessInput += (s, a) => { if (a.StagingItem.Input is KeyEventArgs || a.StagingItem.Input is MouseButtonEventArgs || a.StagingItem.Input is MouseWheelEventArgs) dtDerniereEntree = DateTime.Now; };
            // The idle time is checked every 10 seconds, so the lock comes up to 10 seconds after
            // the limit. For example, with TimerLockAppMin at 120, it happens on the first tick at
            // or after 120 minutes without input.
            DispatcherTimer lockTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 10) };
            lockTimer.Tick += (s, a) =>
            {
                if (App.IsSecuriteActive && App.TimerLockAppMin > 0 && DateTime.Now - dtDerniereEntree >= TimeSpan.FromMinutes(App.TimerLockAppMin) && !Application.Current.Windows.OfType<LoginForm>().Any())
                {
                    // The timer is stopped while the lock button's modal login runs, so no tick
                    // can start a second lock during it. The idle time is reset afterwards, so the
                    // next lock is counted from the end of the login.
                    lockTimer.Stop();
                    bLockSoftware_ItemClick(null, null);
                    dtDerniereEntree = DateTime.Now;
                    lockTimer.Start();
                }
            };
            lockTimer.Start();

            // A value of "1" skips the update check at start. A missing attribute gives null, so
            // the check runs.
            String val = Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "DontRemindUpd", null);
            if (val != "1")
            {
                if (Utility.IsNewerVersionAvailable("TAM20"))
                {
                    dxwMiseAJourVSCOMM dxw = new dxwMiseAJourVSCOMM();
                    dxw.CodeApp = "TAM20";
                    dxw.ShowDialog();
                }
            }
        }

    }
}
