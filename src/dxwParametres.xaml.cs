/*
 * A settings window that loads application and company options into its controls when its content
 * is first rendered, and writes them back when Save is clicked. The options come from three
 * places: attributes in config_general.xml, static fields on DBaseRENTAREL, and the ReglesCompil
 * table, which also holds the company logo as a binary column. Saving checks the user's access
 * level and the sender address first. It then writes the XML attributes, runs the ReglesCompil
 * updates and copies the new values into DBaseRENTAREL, so the rest of the program sees them
 * without reloading. FileBytesLogoCIE carries the logo bytes between loading, choosing a file,
 * clearing and saving, and the test button sends a message with the current, unsaved fields.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using ZalteLinCommon;
using System.Net.Mail;

namespace Tool_Asset_Manager
{
    public partial class dxwParametres : DXWindow
    {
        #region Variables ou Propriétés
        #region int
        #endregion
        #region bool
        #endregion
        #region float
        #endregion
        #region double
        #endregion
        #region string, char
        #endregion
        #region Objet
        /// <summary>
        /// Logo bytes as they will be written to rcLogoCIE on save. They are filled from the
        /// database on render, replaced by the file picker and set to null by the clear button;
        /// null is stored as DBNull.
        /// </summary>
        public byte[] FileBytesLogoCIE { get; set; }
        public bool MustRefreshGridVE { get; set; }
        #endregion
        #region Booléens
        #endregion
        #region Décimaux
        #endregion
        #region DateTime
        #endregion
        #region Integer 32 bits
        #endregion
        #endregion
        #region Constructeurs
        /// <summary>
        /// Builds the window's controls and attaches the data source and add/modify window to the
        /// gcAED_DER grid; the values themselves are loaded later, in DXWindow_ContentRendered.
        /// </summary>
        public dxwParametres()
        {
            InitializeComponent();

            gcAED_DER.AffDataTable = new AfficheDataTable_DER() { IDxwFenetreAjMod = new dxwAjModDER() };

            // The automatic main-grid refresh option is only made visible when the
            // application-wide setup flag asks for it; otherwise its XAML default visibility is
            // kept.
            if (App.bCustSetup_RefGridAuto)
            {
                chkRefreshMainGridAuto.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region Autres Fonctions
        #endregion
        /// <summary>
        /// Save handler. The order is: access check, sender validation, XML attributes, database
        /// updates, logo BLOB, then the in-memory copies on DBaseRENTAREL. If a database step
        /// throws, the XML attributes are already written and the static fields are not yet
        /// changed.
        /// </summary>
        private void btnCont_btnSaveClick(object sender, EventArgs e)
        {
            // A configuration-parameters access level below 3 only shows a warning; nothing is
            // written and the window stays open.
            if (App.niveauAccesEnCours.NACONFIG_Parametres < 3)
            {
                DXMessageBox.Show(Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                RegexUtilities regUtil = new RegexUtilities();
                if (txtEmailEnvoyeur.Text != "" && !(regUtil.IsValidEmail(txtEmailEnvoyeur.Text) && !txtEmailEnvoyeur.Text.Contains(";")) || txtEmailEnvoyeur.Text.Contains(":"))
                {
                    DXMessageBox.Show(MultiLang.ml.ml_string(1743, "L'adresse courriel inscrite dans l'onglet 'Messagerie' est invalide!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    // The picture-hiding option is written as "1" or "0" to config_general.xml and
                    // read back under the "Application" element on render.
                    if (chkHidePicFromGrids.IsChecked == true) Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "HidePicFromGrids", "1");
                    else Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "HidePicFromGrids", "0");
                    // The stored flag is the inverse of the checkbox: checking for updates writes
                    // DontRemindUpd "0", unchecking writes "1".
                    if (chkVerifMAJ.IsChecked == true) Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "DontRemindUpd", "0");
                    else Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "DontRemindUpd", "1");

                    // Only the checked radio button writes a Theme value. If none is checked, the
                    // existing attribute is left unchanged.
                    if (rdbtnSkin1.IsChecked == true) Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "Theme", "MetropolisDark");
                    else if (rdbtnSkin2.IsChecked == true) Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "Theme", "MetropolisLight");
                    else if (rdbtnSkin3.IsChecked == true) Utility.EditXmlAttr(App.configXMLFilesPath, "config_general.xml", "Theme", "LightGray");

                    // Each checkbox is turned into the literal 1 or 0, which is placed unquoted
                    // into the SQL statement below.
                    string bEmailSecureLoginEnabled = "";
                    if (chkEmailSecureLoginEnabled.IsChecked == true) bEmailSecureLoginEnabled = "1";
                    else bEmailSecureLoginEnabled = "0";

                    string bEmailEnableSSL = "";
                    if (chkEmailEnableSSL.IsChecked == true) bEmailEnableSSL = "1";
                    else bEmailEnableSSL = "0";

                    string bRefreshMainGridAuto = "";
                    if (chkRefreshMainGridAuto.IsChecked == true) bRefreshMainGridAuto = "1";
                    else bRefreshMainGridAuto = "0";

                    string bNoEditLocOnChkIn = "";
                    if (chkNoEditLocOnChkIn.IsChecked == true) bNoEditLocOnChkIn = "1";
                    else bNoEditLocOnChkIn = "0";

                    string bFirstNameBeforeLast = "";
                    if (chkFirstNameBeforeLast.IsChecked == true) bFirstNameBeforeLast = "1";
                    else bFirstNameBeforeLast = "0";

                    string bModeAssetsMultiple = "";
                    if (chkModeAssetsMultiple.IsChecked == true) bModeAssetsMultiple = "1";
                    else bModeAssetsMultiple = "0";

                    // One UPDATE with no WHERE clause, so every row of ReglesCompil gets these
                    // values. Text fields are passed through CheckApos and quoted. The reminder
                    // days go through Convert.ToInt32, which gives 0 for a null EditValue and
                    // throws for a value it cannot convert.
                    ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET RCNBREJOURPARDEFAUTAVRAPP_TAM = " + Convert.ToInt32(txtNbreJoursAvantRappel.EditValue) + " , rcEmailHoteSMTP_TAM = '" + txtEmailHoteSMTP.Text.CheckApos() + "' , rcEmailEnvoyeur_TAM = '" + txtEmailEnvoyeur.Text.CheckApos() + "' , rcEmailPortSMTP_TAM = '" + txtEmailPortSMTP.Text.CheckApos() + "' , rcEmailUserEnvoyeur_TAM = '" + txtEmailUserEnvoyeur.Text.CheckApos() + "' , rcEmailPwdEnvoyeur_TAM = '" + txtEmailPwdEnvoyeur.Text.CheckApos() + "' , rcEmailSecureLoginEnabled_TAM = " + bEmailSecureLoginEnabled + " , rcModeAssetsMultiple_TAM = " + bModeAssetsMultiple + " , rcEmailEnableSSL_TAM = " + bEmailEnableSSL + " , rcRefMainGridAuto_TAM = " + bRefreshMainGridAuto + " , rcNoEditLocOnChkIn_TAM = " + bNoEditLocOnChkIn + " , rcFirstNameBeforeLast = " + bFirstNameBeforeLast + " , rcCIEName_TAM = '" + txtInfoEnt_Nom.Text.CheckApos() + "' , rcCIEPhone_TAM = '" + txtInfoEnt_Telephone.Text.CheckApos() + "' , rcCIEFax_TAM = '" + txtInfoEnt_Telecopieur.Text.CheckApos() + "' , rcCIEAddress_TAM = '" + txtInfoEnt_Adresse.Text.CheckApos() + "' , rcCIECity_TAM = '" + txtInfoEnt_Ville.Text.CheckApos() + "' , rcCIECountry_TAM = '" + txtInfoEnt_Pays.Text.CheckApos() + "' , rcCIEState_TAM = '" + txtInfoEnt_EtatProvince.Text.CheckApos() + "' , rcCIEZipCode_TAM = '" + txtInfoEnt_CodePostal.Text.CheckApos() + "' , rcCIEWebsite_TAM = '" + txtInfoEnt_SiteWeb.Text.CheckApos() + "' , rcCIEEmail_TAM = '" + txtInfoEnt_Courriel.Text.CheckApos() + "' ");
                    // The password-change settings exist only under the bCustSetup_fenbevel setup,
                    // matching the layout group that is shown on render.
                    if (Utility.bCustSetup_fenbevel)
                    {
                        string bIsEnabledPwdChange = "";
                        if (chkIsEnabledPwdChange.IsChecked == true) bIsEnabledPwdChange = "1";
                        else bIsEnabledPwdChange = "0";

                        // The password-change flag and the day count are written as unquoted
                        // numbers. A null day count becomes 0 through Convert.ToInt32.
                        ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET rcIsEnabledPwdChange_TAM = " + bIsEnabledPwdChange + " , rcNbDaysPwdChange_TAM = " + Convert.ToInt32(txtDaysBetweenPwdChange.EditValue));
                    }


                    #region Code d'enregistrement d'un BLOB (aucun externe en copie pour ne pas briser les "ref¨ dans ce projet
                    // The logo is written in its own connection and transaction, with a positional
                    // OleDb parameter, so the bytes are sent as LongVarBinary instead of being
                    // built into the SQL text.
                    using (System.Data.OleDb.OleDbConnection aConnection = new System.Data.OleDb.OleDbConnection(ManipulationsDBase.ConnStrDBase))
                    {
                        aConnection.Open();

                        OleDbTransaction Transact = aConnection.BeginTransaction();

                        OleDbCommand command = new OleDbCommand("UPDATE ReglesCompil SET rcLogoCIE = ?", aConnection, Transact);
                        OleDbParameter oblob = new OleDbParameter();
                        oblob.OleDbType = OleDbType.LongVarBinary;

                        // A null FileBytesLogoCIE, after a clear or when no logo was ever loaded,
                        // is sent as DBNull.Value, which stores NULL in rcLogoCIE.
                        oblob.Value = (object)FileBytesLogoCIE ?? DBNull.Value;

                        command.Parameters.Add(oblob);

                        command.ExecuteNonQuery();

                        // Commit is reached only if ExecuteNonQuery does not throw; the using
                        // block then disposes the connection either way.
                        Transact.Commit();
                    }
                    #endregion

                    // Note: C'est juste un nbre : même pas la peine de lancer la fonction de Set des données pour les autres variables.
                    DBaseRENTAREL.iNbreJourAvantRappel_TAM = Convert.ToInt32(txtNbreJoursAvantRappel.EditValue);

                    // The _TAM fields on DBaseRENTAREL are set from the raw control text, without
                    // CheckApos, so they hold the same text the user sees.
                    DBaseRENTAREL.sEmailHoteSMTP_TAM = txtEmailHoteSMTP.Text;
                    DBaseRENTAREL.sEmailEnvoyeur_TAM = txtEmailEnvoyeur.Text;
                    DBaseRENTAREL.sEmailUserEnvoyeur_TAM = txtEmailUserEnvoyeur.Text;
                    DBaseRENTAREL.sEmailPwdEnvoyeur_TAM = txtEmailPwdEnvoyeur.Text;
                    DBaseRENTAREL.sEmailPortSMTP_TAM = txtEmailPortSMTP.Text;
                    DBaseRENTAREL.bEmailSecureLoginEnabled_TAM = Convert.ToBoolean(chkEmailSecureLoginEnabled.IsChecked);
                    DBaseRENTAREL.bEmailEnableSSL_TAM = Convert.ToBoolean(chkEmailEnableSSL.IsChecked);
                    DBaseRENTAREL.bRefreshMainGridAuto_TAM = Convert.ToBoolean(chkRefreshMainGridAuto.IsChecked);
                    DBaseRENTAREL.bNoEditLocOnChkIn_TAM = Convert.ToBoolean(chkNoEditLocOnChkIn.IsChecked);
                    DBaseRENTAREL.bFirstNameBeforeLast = Convert.ToBoolean(chkFirstNameBeforeLast.IsChecked);
                    DBaseRENTAREL.bModeAssetsMultiple_TAM = Convert.ToBoolean(chkModeAssetsMultiple.IsChecked);
                    
                    DBaseRENTAREL.sInfoEnt_Adresse_TAM = txtInfoEnt_Adresse.Text;
                    DBaseRENTAREL.sInfoEnt_Nom_TAM = txtInfoEnt_Nom.Text;
                    DBaseRENTAREL.sInfoEnt_Ville_TAM = txtInfoEnt_Ville.Text;
                    DBaseRENTAREL.sInfoEnt_Pays_TAM = txtInfoEnt_Pays.Text;
                    DBaseRENTAREL.sInfoEnt_EtatProvince_TAM = txtInfoEnt_EtatProvince.Text;
                    DBaseRENTAREL.sInfoEnt_CodePostal_TAM = txtInfoEnt_CodePostal.Text;
                    DBaseRENTAREL.sInfoEnt_Telephone_TAM = txtInfoEnt_Telephone.Text;
                    DBaseRENTAREL.sInfoEnt_Telecopieur_TAM = txtInfoEnt_Telecopieur.Text;
                    DBaseRENTAREL.sInfoEnt_Courriel_TAM = txtInfoEnt_Courriel.Text;
                    DBaseRENTAREL.sInfoEnt_SiteWeb_TAM = txtInfoEnt_SiteWeb.Text;

                    // The email settings, company fields and reminder days are also mirrored into
                    // the matching fields without the _TAM suffix. The refresh, check-in location,
                    // name order and multiple-assets flags are only set on their _TAM fields
                    // above.
                    DBaseRENTAREL.sEmailHoteSMTP = DBaseRENTAREL.sEmailHoteSMTP_TAM;
                    DBaseRENTAREL.sEmailEnvoyeur = DBaseRENTAREL.sEmailEnvoyeur_TAM;
                    DBaseRENTAREL.sEmailUserEnvoyeur = DBaseRENTAREL.sEmailUserEnvoyeur_TAM;
                    DBaseRENTAREL.sEmailPwdEnvoyeur = DBaseRENTAREL.sEmailPwdEnvoyeur_TAM;
                    DBaseRENTAREL.bEmailSecureLoginEnabled = DBaseRENTAREL.bEmailSecureLoginEnabled_TAM;
                    DBaseRENTAREL.sEmailPortSMTP = DBaseRENTAREL.sEmailPortSMTP_TAM;
                    DBaseRENTAREL.bEmailEnableSSL = DBaseRENTAREL.bEmailEnableSSL_TAM;
                    DBaseRENTAREL.sInfoEnt_Nom = DBaseRENTAREL.sInfoEnt_Nom_TAM;
                    DBaseRENTAREL.sInfoEnt_Telephone = DBaseRENTAREL.sInfoEnt_Telephone_TAM;
                    DBaseRENTAREL.sInfoEnt_Telecopieur = DBaseRENTAREL.sInfoEnt_Telecopieur_TAM;
                    DBaseRENTAREL.sInfoEnt_Adresse = DBaseRENTAREL.sInfoEnt_Adresse_TAM;
                    DBaseRENTAREL.sInfoEnt_Ville = DBaseRENTAREL.sInfoEnt_Ville_TAM;
                    DBaseRENTAREL.sInfoEnt_Pays = DBaseRENTAREL.sInfoEnt_Pays_TAM;
                    DBaseRENTAREL.sInfoEnt_EtatProvince = DBaseRENTAREL.sInfoEnt_EtatProvince_TAM;
                    DBaseRENTAREL.sInfoEnt_CodePostal = DBaseRENTAREL.sInfoEnt_CodePostal_TAM;
                    DBaseRENTAREL.sInfoEnt_SiteWeb = DBaseRENTAREL.sInfoEnt_SiteWeb_TAM;
                    DBaseRENTAREL.sInfoEnt_Courriel = DBaseRENTAREL.sInfoEnt_Courriel_TAM;
                    DBaseRENTAREL.iNbreJourAvantRappel = DBaseRENTAREL.iNbreJourAvantRappel_TAM;

                    // Setting DialogResult lets the caller of ShowDialog see true, meaning the
                    // settings were saved.
                    DialogResult = true;
                    Close();
                } // Fin contrôle
            }
        }

        private void btnCont_btnCancelClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs after the window's content is first rendered. It restores the saved grid layouts,
        /// then fills every control, ending with the logo.
        /// </summary>
        private void DXWindow_ContentRendered(object sender, EventArgs e)
        {
            Utility.DeserializeGrids(this, this.Name);

            if (Utility.bCustSetup_fenbevel)
            {
                layoutGroupFENBEVEL.Visibility = Visibility.Visible;

                // The three single-value queries are unboxed directly. The day count must come
                // back as Int32 and the enabled flag as Int16 (compared to 1 below), or the casts
                // throw.
                var oIsEnabledPwdChange = ManipulationsDBase.GetUneRowUneColumn("SELECT rcIsEnabledPwdChange_TAM FROM ReglesCompil");
                DateTime? dDateLastPwdChange = (DateTime?)ManipulationsDBase.GetUneRowUneColumn("SELECT rcDateLastPwdChange_TAM FROM ReglesCompil");
                int iDaysBetweenChange = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT rcNbDaysPwdChange_TAM FROM ReglesCompil");

                // EditValueType is set before Text so the editor keeps an Int32 EditValue, which
                // the save handler reads with Convert.ToInt32.
                txtDaysBetweenPwdChange.EditValueType = typeof(Int32);
                txtDaysBetweenPwdChange.Text = iDaysBetweenChange.ToString();
                dtDateLastPwdChange.DateEnCours = dDateLastPwdChange;

                if ((Int16)oIsEnabledPwdChange == 1)
                {
                    chkIsEnabledPwdChange.IsChecked = true;
                }
                else
                {
                    chkIsEnabledPwdChange.IsChecked = false;
                }
            }
            // Typing the port editor as Int32 lets TestEmailing read a numeric EditValue from the
            // port text assigned further down.
            txtEmailPortSMTP.EditValueType = typeof(Int32);
            if (Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "HidePicFromGrids") == "1") chkHidePicFromGrids.IsChecked = true;
            else chkHidePicFromGrids.IsChecked = false;
            // Inverse mapping of the save handler: DontRemindUpd "1" unchecks the update-check
            // box, and any other value, including a missing attribute, checks it.
            if (Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "DontRemindUpd") == "1") chkVerifMAJ.IsChecked = false;
            else chkVerifMAJ.IsChecked = true;

            // An unknown or missing Theme leaves all three radio buttons as the XAML set them.
            if (Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "Theme") == "MetropolisDark") rdbtnSkin1.IsChecked = true;
            else if (Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "Theme") == "MetropolisLight") rdbtnSkin2.IsChecked = true;
            else if (Utility.GetXmlAttr(App.configXMLFilesPath, "config_general.xml", "Application", "Theme") == "LightGray") rdbtnSkin3.IsChecked = true;

            // Every checkbox here is filled from the in-memory _TAM fields, not from a new query,
            // so it shows the values last loaded or last saved in this session.
            if (DBaseRENTAREL.bEmailSecureLoginEnabled_TAM)
            {
                chkEmailSecureLoginEnabled.IsChecked = true;
            }
            else
            {
                chkEmailSecureLoginEnabled.IsChecked = false;
            }

            if (DBaseRENTAREL.bEmailEnableSSL_TAM)
            {
                chkEmailEnableSSL.IsChecked = true;
            }
            else
            {
                chkEmailEnableSSL.IsChecked = false;
            }

            if (DBaseRENTAREL.bRefreshMainGridAuto_TAM)
            {
                chkRefreshMainGridAuto.IsChecked = true;
            }
            else
            {
                chkRefreshMainGridAuto.IsChecked = false;
            }

            if (DBaseRENTAREL.bNoEditLocOnChkIn_TAM)
            {
                chkNoEditLocOnChkIn.IsChecked = true;
            }
            else
            {
                chkNoEditLocOnChkIn.IsChecked = false;
            }

            if (DBaseRENTAREL.bFirstNameBeforeLast)
            {
                chkFirstNameBeforeLast.IsChecked = true;
            }
            else
            {
                chkFirstNameBeforeLast.IsChecked = false;
            }

            if (DBaseRENTAREL.bModeAssetsMultiple_TAM)
            {
                chkModeAssetsMultiple.IsChecked = true;
            }
            else
            {
                chkModeAssetsMultiple.IsChecked = false;
            }

            txtNbreJoursAvantRappel.EditValueType = typeof(Int32);
            txtNbreJoursAvantRappel.Text = DBaseRENTAREL.iNbreJourAvantRappel_TAM.ToString();

            txtInfoEnt_Adresse.Text = DBaseRENTAREL.sInfoEnt_Adresse_TAM;
            txtInfoEnt_Nom.Text = DBaseRENTAREL.sInfoEnt_Nom_TAM;
            txtInfoEnt_Ville.Text = DBaseRENTAREL.sInfoEnt_Ville_TAM;
            txtInfoEnt_Pays.Text = DBaseRENTAREL.sInfoEnt_Pays_TAM;
            txtInfoEnt_EtatProvince.Text = DBaseRENTAREL.sInfoEnt_EtatProvince_TAM;
            txtInfoEnt_CodePostal.Text = DBaseRENTAREL.sInfoEnt_CodePostal_TAM;
            txtInfoEnt_Telephone.Text = DBaseRENTAREL.sInfoEnt_Telephone_TAM;
            txtInfoEnt_Telecopieur.Text = DBaseRENTAREL.sInfoEnt_Telecopieur_TAM;
            txtInfoEnt_Courriel.Text = DBaseRENTAREL.sInfoEnt_Courriel_TAM;
            txtInfoEnt_SiteWeb.Text = DBaseRENTAREL.sInfoEnt_SiteWeb_TAM;

            txtEmailEnvoyeur.Text = DBaseRENTAREL.sEmailEnvoyeur_TAM;
            txtEmailHoteSMTP.Text = DBaseRENTAREL.sEmailHoteSMTP_TAM;
            txtEmailUserEnvoyeur.Text = DBaseRENTAREL.sEmailUserEnvoyeur_TAM;
            txtEmailPwdEnvoyeur.Text = DBaseRENTAREL.sEmailPwdEnvoyeur_TAM;
            txtEmailPortSMTP.Text = DBaseRENTAREL.sEmailPortSMTP_TAM;

            #region Afficher le logo dans une BLOB
            // The logo bytes are kept in FileBytesLogoCIE as soon as they are read, so saving
            // without touching the logo writes the same bytes back.
            var aLogoCIE = (byte[])ManipulationsDBase.GetUneRowUneColumn("SELECT rcLogoCIE FROM ReglesCompil");
            if (aLogoCIE != null)
            {

                FileBytesLogoCIE = aLogoCIE;
                // If the stored bytes cannot be decoded as an image, the preview is cleared and
                // rcLogoCIE is set to NULL in the database right away, before any save.
                try
                {
                    using (MemoryStream ms = new MemoryStream(aLogoCIE))
                    {
                        picBoxLogoCIE.Source = DevExpress.Xpf.Core.Native.ImageHelper.CreateImageFromStream(ms);
                    }
                }
                catch (Exception)
                {
                    // Pour les données du '1' qu'on peut avoir laissé avant cette version qui gère les BLOBs... Pour remettre à Null
                    picBoxLogoCIE.Source = null;
                    ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET rcLogoCIE = NULL");
                }
            }
            #endregion
        }

        private void btnTestEmail_Click(object sender, RoutedEventArgs e)
        {
            TestEmailing();
        }

        /// <summary>
        /// Sends a test message using the values currently on screen, so the settings can be
        /// checked before they are saved. If the sender is empty, fails IsValidEmail, contains ';'
        /// or ':', or the SMTP host is empty, the method returns without any message.
        /// </summary>
        private void TestEmailing()
        {
            RegexUtilities regUtil = new RegexUtilities();
            if (txtEmailEnvoyeur.Text != "" && regUtil.IsValidEmail(txtEmailEnvoyeur.Text) && !txtEmailEnvoyeur.Text.Contains(";") && !txtEmailEnvoyeur.Text.Contains(":") && txtEmailHoteSMTP.Text != "")
            {

                // 1) Objet qui représente un courriel
                MailMessage mm = new MailMessage(txtEmailEnvoyeur.Text, "info@vendor.example");
                // 2) Objet qui représente un serveur de messagerie (donc pas Gmail puisque qu'il n'est pas dans le popclient.xml)
                SmtpClient smtpClient = new SmtpClient();
                // A null port EditValue converts to 0, which keeps the client's default port.
                int iPortSMTP = Convert.ToInt32(txtEmailPortSMTP.EditValue);
                // Only a positive port is applied; 0 or a negative number leaves the SmtpClient's
                // own port.
                if (iPortSMTP > 0)
                    smtpClient.Port = iPortSMTP;

                if (chkEmailEnableSSL.IsChecked == true)
                    smtpClient.EnableSsl = true;
                else
                    smtpClient.EnableSsl = false;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                // Default credentials are turned off. Explicit credentials from the user and
                // password fields are attached only when secure login is checked, so otherwise the
                // message is sent without authentication.
                smtpClient.UseDefaultCredentials = false;
                
                if (chkEmailSecureLoginEnabled.IsChecked == true)
                    smtpClient.Credentials = new System.Net.NetworkCredential(txtEmailUserEnvoyeur.Text, txtEmailPwdEnvoyeur.Text);

                smtpClient.Host = txtEmailHoteSMTP.Text;
                mm.Subject = MultiLang.ml.ml_string(1744, "Test d'envoi de courriel");
                // The test message has a localized subject and an empty body, and is sent to a
                // fixed recipient.
                mm.Body = "";
                try
                {
                    // The certificate validation callback is set on ServicePointManager, which
                    // applies to the whole process and stays in place after this test.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(Utility.ValidateServerCertificate);
                    smtpClient.Send(mm);

                    DXMessageBox.Show(MultiLang.ml.ml_string(1745, "L'envoi a réussi!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                catch (SmtpException)
                {
                    // Only SmtpException is handled with a warning; any other exception raised by
                    // Send is not caught here.
                    DXMessageBox.Show(MultiLang.ml.ml_string(1742, "L'envoi a échoué. Vérifiez les paramètres d'envoi."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        
        private void btnAffCachOngletsASS_Click(object sender, RoutedEventArgs e)
        {
            // Opens the window that shows or hides the asset tabs, with this settings window
            // passed as its owner argument.
            App.ShowFenetreOngletsASS(false, this, true);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog OpenIncidentIMG = new OpenFileDialog();
            #region Filter de fichier
            // Uses the DevExpress image editor's localized file filter, with its "All files" entry
            // removed so only image types are offered.
            OpenIncidentIMG.Filter = EditorLocalizer.GetString(EditorStringId.ImageEdit_OpenFileFilter).Replace("|All files (*.*)|*.*", "");
          #endregion
            if (OpenIncidentIMG.ShowDialog() == true)
            {
                #region Load File to Byte
                // The whole file is read into a new FileBytesLogoCIE array sized to the stream
                // length. Nothing reaches the database until Save writes it as the rcLogoCIE
                // parameter.
                using (Stream stream = OpenIncidentIMG.OpenFile())
                {
                    FileBytesLogoCIE = new byte[stream.Length];
                    stream.Read(FileBytesLogoCIE, 0, FileBytesLogoCIE.Length);
                    // A file that cannot be decoded leaves the previous preview in place, but its
                    // bytes stay in FileBytesLogoCIE and will still be saved.
                    try
                    {
                        using (MemoryStream ms = new MemoryStream(FileBytesLogoCIE))
                        {
                            picBoxLogoCIE.Source = DevExpress.Xpf.Core.Native.ImageHelper.CreateImageFromStream(ms);
                        }
                    }
                    catch (Exception)
                    { }
                }
                #endregion
            }
        }

        /// <summary>
        /// Clearing only changes the window's state; Save then writes NULL to rcLogoCIE through the
        /// DBNull parameter.
        /// </summary>
        private void btnLogoClear_Click(object sender, RoutedEventArgs e)
        {
            FileBytesLogoCIE = null;
            picBoxLogoCIE.Source = null;
        }
    }
}
