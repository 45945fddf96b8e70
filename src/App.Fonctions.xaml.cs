/*
 * Holds the application's process-wide static state and its startup, licensing, alert,
 * check-in/out and e-mail routines. The constants and flags at the top are shared with the rest of
 * the program, and the paths are built from AppTitle and MajorVersionApp when the type is first
 * initialized. Each cds… property builds a fresh ChampsDBase that pairs a SQL expression
 * (NomChamps) with a grid column alias (NomColonne), a type and a translated title. At startup the
 * constructor picks the theme and Application_Startup shows the language window. ConnectDBase then
 * connects, runs UpdateDBase and RetInfoEdition, and checks activation; RetInfoEdition pushes the
 * resulting state into Utility through RefreshVariablesApp. UpdateToutesAlertes rebuilds alerts on
 * a background worker and then e-mails the reminder text files built by CreerListeRappelsTXT.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Threading;
using WinMDFix;
using Microsoft.Win32;
using System.Security.Cryptography;
using DevExpress.Xpf.Core;

using DevExpress.XtraScheduler;
using System.Globalization;

using DevExpress.Xpf.Editors;
using ZalteLinCommon;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Docking;

using SendGrid;
using SendGrid.Helpers.Mail;
using System.Management;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;
using System.Web.Script.Serialization;
using System.Text;
using DevExpress.Xpf.Grid;
using System.Dynamic;

namespace Tool_Asset_Manager
{
    public partial class App : Application
    {
        #region EXPRESSIONS REQUISES SQL SERVER
        /// <summary>
        /// SQL quantity still to receive on an order line. The two ioQtyReturned terms cancel, so
        /// the value equals ordered minus received: ordered 10, returned 2, received 6 gives (10 -
        /// 2) - (6 - 2) = 8 - 4 = 4, the same as 10 - 6.
        /// </summary>
        public const string sReqQteARecevoir = "((ioQtyOrdered - ioQtyReturned) - (ioQtyReceived - ioQtyReturned))";
        /// <summary>
        /// SQL quantity that can still be returned on an order line: received 6 and returned 2
        /// gives 4, and it reaches 0 once everything received has been sent back.
        /// </summary>
        public const string sReqQteRetournable = "(ioQtyReceived - ioQtyReturned)";
        /// <summary>
        /// SQL predicate that keeps only the alert type codes listed here: the four fixed codes
        /// plus the UDF1 to UDF8 codes in both their CO and AS forms, twenty codes in all. Any
        /// other alTypeAlerte value is excluded.
        /// </summary>
        public const string sListeAlerteAGererDansTAM = "(alTypeAlerte = 'ASSRET' OR alTypeAlerte = 'TAMENT' OR alTypeAlerte = 'TAMNO' OR alTypeAlerte = 'INVENT' OR alTypeAlerte = 'UDF1CO' OR alTypeAlerte = 'UDF2CO' OR alTypeAlerte = 'UDF3CO' OR alTypeAlerte = 'UDF4CO' OR alTypeAlerte = 'UDF5CO' OR alTypeAlerte = 'UDF6CO' OR alTypeAlerte = 'UDF7CO' OR alTypeAlerte = 'UDF8CO' OR alTypeAlerte = 'UDF1AS' OR alTypeAlerte = 'UDF2AS' OR alTypeAlerte = 'UDF3AS' OR alTypeAlerte = 'UDF4AS' OR alTypeAlerte = 'UDF5AS' OR alTypeAlerte = 'UDF6AS' OR alTypeAlerte = 'UDF7AS' OR alTypeAlerte = 'UDF8AS')";
        #endregion EXPRESSIONS REQUISES SQL SERVER

        public static int noOrdersEnCours = 0;
        /// <summary>
        /// Filled only by the unhandled-exception handler, which checks by display name whether
        /// another application is installed and, if so, reads its database path, name and server
        /// from that application's config_connection.xml so they can be written into the bug
        /// report.
        /// </summary>
        public static bool bIsVFM40InstalledOnThisPC = false;
        public static string pathDbaseVFM40 = "";
        public static string dbaseNameVFM40 = "";
        public static string dbaseServerNameVFM40 = "";

        /// <summary>
        /// ConnectDBase compares the activation code stored in ReglesCompil (rcCodeActivation_TAM)
        /// against this array; a database whose code is in it skips both server and local
        /// identification checks and is never reset to trial values.
        /// </summary>
        public static string[] listActivationCodesPermanent = { "<permanent-activation-code-1>", "<permanent-activation-code-2>" };

        /// <summary>
        /// Set true when UpdateToutesAlertes starts its background worker, and set back to false
        /// only at the end of the completion handler, after the reminder e-mails have been sent, so
        /// it stays true for the whole refresh and e-mail cycle.
        /// </summary>
        public static bool bUpdateAlertesEnCours = false;

        public static bool bIsToolkitSelectionEnabled = false;
        /// <summary>
        /// Rewritten by CheckOUTFromGcAED ("assCheckedOutTo = 0 …") and CheckINFromGcAED
        /// ("assCheckedOutTo &lt;&gt; 0 …") just before each opens its dialog, so it always holds
        /// the filter of whichever dialog was opened last; the _PI companion is set to "piInactif =
        /// 0" by both.
        /// </summary>
        public static string sReqWHERECheck_IN_OUT = "";
        public static string sReqWHERECheck_IN_OUT_PI = "";
        /// <summary>
        /// Assigned from Application.Current.MainWindow by InitAppForNewDBaseConnection and
        /// OrderPartsFromListPI before they drive the main window's views.
        /// </summary>
        public static MainWindow mw = null;

        public static string sReqWHEREGroupeASS = "";
        public static bool IsSecuriteActive { get; set; }

        #region VARIABLES TRANSVERSALES

        /// <summary>
        /// Access level of the logged-in user. It stays null until a user is known:
        /// InitAppForNewDBaseConnection returns early while it is null, and the check-in/out
        /// methods read NA_AccesCheckIN_OUT from it without a null test, so it must be set before
        /// they run.
        /// </summary>
        public static Usagers usagersEnCours = null;
        public static TAM_NiveauxAcces niveauAccesEnCours = null;
        #endregion VARIABLES TRANSVERSALES

        #region VARIABLES DE CUSTOMIZATION
        public static bool bCustSetup_RefGridAuto = false;
        public static bool bCustSetup_Rentevik = false;
        public static bool bCustSetup_Zalvira = false;
        public static bool bCustSetup_dorrodex = false;
        public static bool bCustSetup_brirovan = false;
        /// <summary>
        /// Together with bCustSetup_evbetro, this turns off the automatic prefill of one
        /// TAM_DetailCheckIN_OUT row per selected asset in CheckOUTFromGcAED and CheckINFromGcAED,
        /// so the dialog starts with an empty list.
        /// </summary>
        public static bool bCustSetup_renritec = false;
        public static bool bCustImprovedPerfSCH = false;
        public static bool bCustSetup_evbetro = false;
        public static bool bCustSetup_ixderel = false;

        #endregion VARIABLES DE CUSTOMIZATION

        #region CONSTANTES

        /// <summary>
        /// Copied into Utility.cryptingKey on every RefreshVariablesApp call, which is how
        /// Utility's encryption helpers get their key.
        /// </summary>
        public const string cryptingKey = "012345678901234567890123";

        public const string sCharsetParam = "";


        #endregion CONSTANTES

        #region VARIABLES APP

        public static int TimerLockAppMin = 120;
        #endregion VARIABLES APP

        #region VARIABLES ADMIN
        public static string AdminPassword = "";
        #endregion VARIABLES ADMIN

        #region VARIABLES USAGER (LOGIN)
        public static string LastUsernameUsed = "";
        #endregion VARIABLES USAGER (LOGIN)

        #region VARIABLES EDITION

        /// <summary>
        /// RetInfoEdition resets this to false on every call and sets it true only in demo mode
        /// when NbreJoursRestants is 0 or less; outside demo mode it stays false.
        /// </summary>
        public static bool IsExpiree = false; // si IsModeDemo = true, alors cette variable devient pertinente
        /// <summary>
        /// Starts true, so a database whose rcAction_TAM is neither "Marteau" nor "Poulet" leaves
        /// the application in demo mode; RetInfoEdition sets it false only for "Poulet".
        /// </summary>
        public static bool IsModeDemo = true;
        /// <summary>
        /// Set true by RetInfoEdition as soon as config_vendor.xml exists in vendorXMLFilesPath.
        /// The support e-mail, domain, company and account identifier below are then overwritten
        /// from that file's Application attributes.
        /// </summary>
        public static bool IsVersionDistributeur = false;
        public static string NomDistributeur = ""; // Nom du distributeur
        public static string IDFastSpringDistributeur = ""; // Identifiant du compte FastSpring du distributeur
        public static string URLDomaineZalteLin = "vendor.example"; // Domaine du site internet
        public static string EmailSupport = "support@vendor.example"; // s'il y a un fichier config_vendor.xml, lire l'addresse courriel du support
        public static string AppTitle = "Tool & Asset Manager"; // code app, le nom de l'application
        public const string logoVS_pale = "/Resources/logovs.png";
        public const string logoVS_fonce = "/Resources/logovs_fonce.png";
        /// <summary>
        /// Because static field initializers run in textual order, this value and AppTitle are
        /// already set when the path fields below are computed, so every versioned data folder
        /// embeds them once at type initialization. Changing either later does not move those
        /// paths.
        /// </summary>
        public static string MajorVersionApp = "2.0"; // EDIT PAR BATCHFILE  LA VERSION MAJEUR DE L'APPLICATION
        /// <summary>
        /// Full four-part version of the executing assembly, written into each bug report as
        /// "Assembly Version".
        /// </summary>
        public static string FullAssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public static string ThemeEnCours = "";
        /// <summary>
        /// Derived by RetInfoEdition from EditionEnCoursShort: "D", "STANDALONE" and "NETWORK" map
        /// to the Trial, Standalone and Network labels. Any other short code leaves the previous
        /// value, which is empty on first use, and IsNetworkable then depends only on demo mode.
        /// </summary>
        public static string EditionEnCoursLong = ""; // Trial - Standalone - Network
        public static string EditionEnCoursShort = ""; // D - STANDALONE - NETWORK

        /// <summary>
        /// Placeholder dates replaced by RetInfoEdition, which reads the install date from
        /// rcDateInstall_TAM and sets DateExpire to that date plus NbreJoursDemoAlloues days.
        /// </summary>
        public static DateTime? DateInstall = new DateTime(1901, 1, 1);
        public static DateTime DateExpire = new DateTime(1901, 1, 1);
        /// <summary>
        /// Recomputed by RetInfoEdition as whole days until DateExpire, truncated toward zero; 30
        /// here is only the value before the first computation.
        /// </summary>
        public static int NbreJoursRestants = 30;
        public static int NbreJoursDemoAlloues = 30;

        public static int NombreArticlesMaxPermis = 99999;

        /// <summary>
        /// Set by RetInfoEdition: true in demo mode or when the long edition label contains
        /// "Network". ConnectDBase uses a false value, outside demo mode, to force the connection
        /// back to a local server.
        /// </summary>
        public static bool IsNetworkable = true;
        #endregion VARIABLES EDITION

        #region VARIABLES POUR EMMAGASINER LES FILEPATH
        /// <summary>
        /// Folder containing the running assembly, later copied to Utility.appPath.
        /// </summary>
        public static string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static string programDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        /// <summary>
        /// Vendor data root under the machine-wide common application data folder; every path below
        /// is built on top of it.
        /// </summary>
        public static string programDataRENTARELFolderPath = programDataFolderPath + "\\" + "ZalteLin" + " Data";
        /// <summary>
        /// Each versioned folder follows the pattern root\AppTitle space MajorVersionApp\subfolder\
        /// with a trailing backslash, so callers append file names directly, as in
        /// bugReportsFilesPath + nomFichierTxt.
        /// </summary>
        public static string layoutXMLFilesPath = programDataRENTARELFolderPath + "\\" + AppTitle + " " + MajorVersionApp + @"\layout\";
        public static string configXMLFilesPath = programDataRENTARELFolderPath + "\\" + AppTitle + " " + MajorVersionApp + @"\config\";
        public static string bugReportsFilesPath = programDataRENTARELFolderPath + "\\" + AppTitle + " " + MajorVersionApp + @"\bug reports\";
        /// <summary>
        /// Unlike the folders around it, the vendor folder carries no application title or version,
        /// so one config_vendor.xml is shared by every version of the application installed on the
        /// machine.
        /// </summary>
        public static string vendorXMLFilesPath = programDataRENTARELFolderPath + "\\" + @"vendor" + @"\";
        public static string tmpFilesPath = programDataRENTARELFolderPath + "\\" + AppTitle + " " + MajorVersionApp + @"\tmp\";
        public static string appDataFilesPath = programDataRENTARELFolderPath + "\\" + AppTitle + " " + MajorVersionApp + @"\";


        #endregion VARIABLES POUR EMMAGASINER LES FILEPATH

        #region VARIABLES POUR EMMAGASINER LE NOM USAGER, DOMAINE, ORDINATEUR

        public static string UsagerVFMEnCours = "General";
        /// <summary>
        /// Captured once from Windows Forms SystemInformation when the type initializes, so they
        /// describe the interactive session that started the process.
        /// </summary>
        public static string UsagerWindowsEnCours = System.Windows.Forms.SystemInformation.UserName;
        public static string UsagerDomaineEnCours = System.Windows.Forms.SystemInformation.UserDomainName;
        public static string OrdinateurEnCours = System.Windows.Forms.SystemInformation.ComputerName;
        #endregion VARIABLES POUR EMMAGASINER LE NOM USAGER, DOMAINE, ORDINATEUR


        #region PROTAGONISTES DBASE

        /// <summary>
        /// Each cds… property returns a new ChampsDBase on every read, so a caller may change the
        /// returned object without affecting other callers. NomChamps is evaluated as a SQL
        /// expression by the database and NomColonne is the alias under which its result appears in
        /// the DataTable and grid.
        /// </summary>
        public static ChampsDBase cdsConducteurNom
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "Conducteurs",
                    NomChamps = "(" + Utility.GetNomChampsPersonnel("") + ")",
                    NomColonne = "NomConducteur",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sPersonne,
                };
            }
        }
        public static ChampsDBase cdsPosteDescription
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "SF_Poste",
                    NomChamps = "spoDescription",
                    NomColonne = "spoDescription",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sPoste,
                };
            }
        }
        /// <summary>
        /// Same SQL expression and title as cdsConducteurNom; only the column alias differs, so
        /// both can appear in one query without a name clash.
        /// </summary>
        public static ChampsDBase cdsEmployeNom
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "Conducteurs",
                    NomChamps = "(" + Utility.GetNomChampsPersonnel("") + ")",
                    NomColonne = "NomEmploye",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sPersonne,
                };
            }
        }
        public static ChampsDBase cdsDepartementDescription
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "SF_Departement",
                    NomChamps = "sdeDescription",
                    NomColonne = "sdeDescription",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sDepartement,
                };
            }
        }
        /// <summary>
        /// Wraps the person's barcode in parentheses with SQL || concatenation, so a barcode E12
        /// yields "(E12)". It is hidden from grids and defaults to an empty string.
        /// </summary>
        public static ChampsDBase cdsConducteurNumeroParentheses
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "Conducteurs",
                    NomChamps = "'(' || coBarcode || ')'",
                    NomColonne = "NumeroParentheses",
                    TypeChamps = "VARCHAR",
                    IsAffichableDansGrid = false,
                    ValeurParDefautDBase = "",
                };
            }
        }
        #endregion PROTAGONISTES DBASE

        #region ENTRETIENS GÉNÉRIQUE DBASE

        /// <summary>
        /// NomChamps here comes from a Traduction member, so the SQL expression itself is supplied
        /// by the translation class; the 200 default width leaves room for the generated frequency
        /// text.
        /// </summary>
        public static ChampsDBase cdsFrequenceENTGeneral
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_EntretiensMaitre",
                    NomChamps = Traduction.sFrequenceResultGeneral_TAM,
                    DefaultGridColLen = 200,
                    NomColonne = "FrequenceENTGeneral",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sFrequenceDEntretien,
                };
            }
        }
        public static ChampsDBase cdsRappAvantDuFreqENTGeneral
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_EntretiensMaitre",
                    NomChamps = Traduction.sRappAvantDuFreqENTResultGeneral_TAM,
                    DefaultGridColLen = 200,
                    NomColonne = "RappAvantDuFreqENTGeneral",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sAfficherUnRappel,
                };
            }
        }
        
        public static ChampsDBase cdsFrequenceENT
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_ServicesAssets",
                    NomChamps = Traduction.sFrequenceResult_TAM,
                    NomColonne = "FrequenceENT",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sFrequenceDEntretien,
                };
            }
        }
        public static ChampsDBase cdsLastPerformed
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_ServicesAssets",
                    NomChamps = "svLastPerformed",
                    NomColonne = "LastPerformed",
                    TypeChamps = "DATE",
                    TitreColonne = Traduction.sDernierEntretienLe,
                };
            }
        }
        /// <summary>
        /// Returns svNextDueDate only when the frequency is date based (svFreqUseDate = 1) and NULL
        /// when it is not. The result is cast to VARCHAR(100) even though the column is typed DATE.
        /// </summary>
        public static ChampsDBase cdsNextDue
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_ServicesAssets",
                    NomChamps = string.Format("CAST((CASE WHEN svFreqUseDate = 1 THEN (svNextDueDate) WHEN svFreqUseDate = 0 THEN (NULL) END) AS VARCHAR(100))", Traduction.sNA),
                    NomColonne = "NextDue",
                    TypeChamps = "DATE",
                    TitreColonne = Traduction.sProchainEntretien,
                };
            }
        }
       
        #endregion ENTRETIENS GÉNÉRIQUE DBASE

        #region ENTRETIENS DBASE

        /// <summary>
        /// For date-based services this is the day count from the current date to svNextDueDate
        /// followed by the translated days suffix ({2}), so a service due in 5 days shows 5 plus
        /// that suffix and an overdue one shows a negative count. Services that are not date based
        /// show the translated N/A text ({1}).
        /// </summary>
        public static ChampsDBase cdsToGo
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "ServicesVehicules",
                    NomChamps = string.Format("CAST((CASE WHEN svFreqUseDate = 1 THEN (datediff (day from current_date to svNextDueDate) || '{2}') WHEN svFreqUseDate = 0 THEN ('{1}') END) AS VARCHAR(100))", Traduction.sOu.CheckApos(), Traduction.sNA.CheckApos(), Traduction.s_jours),
                    NomColonne = "ToGo",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.AFaire,
                };
            }
        }
        /// <summary>
        /// Reminder text whose SQL expression comes from a Traduction member, shown under the same
        /// title as the maintenance-level reminder column above.
        /// </summary>
        public static ChampsDBase cdsRappAvantDuFreqSVGeneral
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_ServicesAssets",
                    NomChamps = Traduction.sRappAvantDuFreqSVResultGeneral_TAM,
                    NomColonne = "RappAvantDuFreqSVGeneral",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sAfficherUnRappel,
                };
            }
        }

        #endregion ENTRETIENS DBASE

        #region DEPENSES DBASE
        /// <summary>
        /// Maps deTypeFrais 1, 2, 3 and 4 to the translated labels for part, labour, other and
        /// material. Each label passes through CheckApos because it is placed between single quotes
        /// in the SQL. Codes outside 1 to 4 produce NULL, since the CASE has no ELSE.
        /// </summary>
        public static ChampsDBase cdsTypeDepenses
        {
            get
            {
                ChampsDBase cds = new ChampsDBase();
                cds.NomChamps = string.Format("(CASE WHEN deTypeFrais = 1 THEN '{0}' WHEN deTypeFrais = 2 THEN '{1}' WHEN deTypeFrais = 3 THEN '{2}' WHEN deTypeFrais = 4 THEN '{3}' END)", Traduction.sPiece.CheckApos(), Traduction.sMainDOeuvre.CheckApos(), Traduction.sAutres.CheckApos(), Traduction.sMateriel.CheckApos());
                cds.NomColonne = "TypeDepenses";
                cds.TypeChamps = "VARCHAR";
                cds.TitreColonne = Traduction.sTypeDeDepense;
                return cds;
            }
        }
        /// <summary>
        /// Parts (1) and material (4) show "number - description", labour (2) shows the person's
        /// barcode and name, and every other type falls back to the free text in deDescrAutres.
        /// </summary>
        public static ChampsDBase cdsDescrDepenses
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(CASE WHEN deTypeFrais = 1 THEN PINUMERO || ' - ' || piDescription WHEN deTypeFrais = 4 THEN PINUMERO || ' - ' || piDescription WHEN deTypeFrais = 2 THEN coBarcode || ' - ' || " + Utility.GetNomChampsPersonnel("") + " ELSE deDescrAutres END)",
                    NomColonne = "DescrDepenses",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sDescription,
                };
            }
        }
        /// <summary>
        /// Only parts and material lines have an inventory location; every other expense type shows
        /// the translated N/A text.
        /// </summary>
        public static ChampsDBase cdsLocalisation
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(CASE WHEN deTypeFrais = 1 THEN sliDescription WHEN deTypeFrais = 4 THEN sliDescription ELSE '" + Traduction.sNA + "' END)",
                    NomColonne = "Location",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sLocalisationInv,
                };
            }
        }
        /// <summary>
        /// Line total computed in SQL, for example deQte 3 × deCoutUn 12.50 = 37.50, displayed with
        /// the currency mask "c".
        /// </summary>
        public static ChampsDBase cdsCoutTotENT
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(deQte * deCoutUn)",
                    NomColonne = "CoutTotENT",
                    TypeChamps = "VARCHAR",
                    Mask = "c",
                    TitreColonne = Traduction.sCoutTotal,
                };
            }
        }

        /// <summary>
        /// Builds "barcode - description - make - model". The CASE drops the make segment when
        /// smaDescription is NULL, so A1, Drill, NULL, X200 gives "A1 - Drill - X200".
        /// CreerListeRappelsTXT reads this column through its "Asset" alias.
        /// </summary>
        public static ChampsDBase cdsAssets
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_Assets",
                    NomChamps = "(assBarcode || ' - ' || assDescription || ' - ' || (CASE WHEN smaDescription IS NULL THEN '' ELSE smaDescription || ' - ' END) || assModele)",
                    NomColonne = "Asset",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sArticle,
                    DefaultGridColLen = 200
                };
            }
        }
        public static ChampsDBase cdsAssetBarcodeEtDescr
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "TAM_Assets",
                    NomChamps = "(assBarcode || ' - ' || assDescription)",
                    NomColonne = "AssetBarcodeEtDescr",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sArticle,
                    DefaultGridColLen = 200
                };
            }
        }
        /// <summary>
        /// Prefixes the barcode in parentheses only when it is not empty: barcode L5 with
        /// description Shelf gives "(L5) Shelf", while an empty barcode gives just "Shelf".
        /// </summary>
        public static ChampsDBase cdsBarcodeEtLocalisation
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "SF_LocalisationsInv",
                    NomChamps = "(CASE WHEN sliBarcode <> '' THEN ('(' || sliBarcode || ') ' || sliDescription) ELSE sliDescription END)",
                    NomColonne = "BarcodeEtLocalisation",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sLocalisationInv,
                };
            }
        }
        public static ChampsDBase cdsBarcodeEtChantier
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "SF_LocalisationsInv",
                    NomChamps = "(CASE WHEN schBarcode <> '' THEN ('(' || schBarcode || ') ' || schDescription) ELSE schDescription END)",
                    NomColonne = "BarcodeEtChantier",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sChantier,
                };
            }
        }
        /// <summary>
        /// Both branches start with the translated label and the same asset text as cdsAssets. When
        /// areNoConducteurs is not 0, ", reserved for : (barcode) name" is appended, and the
        /// COALESCE swaps in the translated N/D text when the person columns are NULL.
        /// </summary>
        public static ChampsDBase cdsAssetEtEmplReservation
        {
            get
            {
                ChampsDBase cds = new ChampsDBase();
                cds.NomTable = "TAM_Assets";
                cds.NomChamps = @"(CASE WHEN areNoConducteurs = 0 THEN '" + Traduction.sArticle + @" : ' || (assBarcode || ' - ' || assDescription || ' - ' || (CASE WHEN smaDescription IS NULL THEN '' ELSE smaDescription || ' - ' END) || assModele) ELSE '" + Traduction.sArticle + @" : ' || (assBarcode || ' - ' || assDescription || ' - ' || (CASE WHEN smaDescription IS NULL THEN '' ELSE smaDescription || ' - ' END) || assModele) || ', " + MultiLang.ml.ml_string(1712, "Réservé à") + @" : ' || COALESCE(('(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("") + "),'" + Traduction.sND + @"') END)";
                cds.NomColonne = "AssetEtEmplReservation";
                cds.TypeChamps = "VARCHAR";
                cds.TitreColonne = Traduction.sReservation;
                return cds;
            }
        }
        /// <summary>
        /// Produces "(barcode) name", for example "(E12) " followed by the name.
        /// CreerListeRappelsTXT reads it through its "NumeroEtNomConducteur" alias as the header
        /// line of each person's reminders.
        /// </summary>
        public static ChampsDBase cdsConducteurNumeroEtNomConducteur
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "Conducteurs",
                    NomChamps = @"('(' || coBarcode || ') ' || " + Utility.GetNomChampsPersonnel("") + ")",
                    NomColonne = "NumeroEtNomConducteur",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sPersonne,
                    AllowNull = true
                };
            }
        }
        /// <summary>
        /// Upper-cased supplier name followed by its category in parentheses. When scfDescription
        /// is NULL the concatenation inside COALESCE becomes NULL and is replaced by '', so only
        /// the name remains, for example "NORTH SUPPLY (Hardware)" versus "NORTH SUPPLY".
        /// </summary>
        public static ChampsDBase cdsFournisseurAvecType
        {
            get
            {
                return new ChampsDBase
                {
                    NomTable = "Fournisseurs",
                    NomChamps = "(UPPER(foNom) || COALESCE(' (' || scfDescription || ')', ''))",
                    NomColonne = "FournisseurAvecType",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sFournisseur
                };
            }
        }

        #endregion DEPENSES DBASE

        #region DETAIl ENTRETIENS DBASE

        /// <summary>
        /// Correlated subquery that totals the part lines (deTypeFrais = 1) linked to the current
        /// maintenance row through entNoSeq. SUM over no matching rows yields NULL, which is why
        /// the column allows nulls. The three sums below follow the same pattern for types 2, 3 and
        /// 4.
        /// </summary>
        public static ChampsDBase cdsCoutENT_PI
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(SELECT SUM(deCoutUn * deQte) FROM TAM_DetailEntretiens WHERE deTypeFrais = 1 AND deLieAUnEntretien = 1 AND deNoEntretien = entNoSeq)",
                    NomColonne = "CoutENT_PI",
                    TypeChamps = "NUMERIC",
                    Mask = "c",
                    TitreColonne = Traduction.sCoutPieces,
                    AllowNull = true
                };
            }
        }
        /// <summary>
        /// Sums only deQte for labour lines, which is read as hours (mask n2), while cdsCoutENT_MDO
        /// below multiplies by the unit cost for the labour cost.
        /// </summary>
        public static ChampsDBase cdsTempsENT_MDO
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(SELECT SUM(deQte) FROM TAM_DetailEntretiens WHERE deTypeFrais = 2 AND deLieAUnEntretien = 1 AND deNoEntretien = entNoSeq)",
                    NomColonne = "TempsENT_MDO",
                    TypeChamps = "NUMERIC",
                    Mask = "n2",
                    TitreColonne = Traduction.sTempsHeures,
                    AllowNull = true
                };
            }
        }
        public static ChampsDBase cdsCoutENT_MDO
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(SELECT SUM(deCoutUn * deQte) FROM TAM_DetailEntretiens WHERE deTypeFrais = 2 AND deLieAUnEntretien = 1 AND deNoEntretien = entNoSeq)",
                    NomColonne = "CoutENT_MDO",
                    TypeChamps = "NUMERIC",
                    Mask = "c",
                    TitreColonne = Traduction.sCoutMainDOeuvre,
                    AllowNull = true
                };
            }
        }
        public static ChampsDBase cdsCoutENT_Autres
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(SELECT SUM(deCoutUn * deQte) FROM TAM_DetailEntretiens WHERE deTypeFrais = 3 AND deLieAUnEntretien = 1 AND deNoEntretien = entNoSeq)",
                    NomColonne = "CoutENT_Autres",
                    TypeChamps = "NUMERIC",
                    Mask = "c",
                    TitreColonne = Traduction.sCoutAutres,
                    AllowNull = true
                };
            }
        }
        public static ChampsDBase cdsCoutENT_MAT
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(SELECT SUM(deCoutUn * deQte) FROM TAM_DetailEntretiens WHERE deTypeFrais = 4 AND deLieAUnEntretien = 1 AND deNoEntretien = entNoSeq)",
                    NomColonne = "CoutENT_MAT",
                    TypeChamps = "NUMERIC",
                    Mask = "c",
                    TitreColonne = Traduction.sCoutMateriel,
                    AllowNull = true
                };
            }
        }

        #endregion DETAIl ENTRETIENS DBASE

        #region DETAIL DBASE
        #region VSGRID
        /// <summary>
        /// Detail lines tied to a maintenance program (deLieAUnProgEnt = 1) have no maintenance
        /// date and show NULL; the others look up entDate of the maintenance row that deNoEntretien
        /// points to. The description and origin columns below use the same test.
        /// </summary>
        public static ChampsDBase cdsDateDetailEnt
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(CASE WHEN deLieAUnProgEnt = 1 THEN NULL ELSE (SELECT entDate FROM TAM_Entretiens WHERE entNoSeq = deNoEntretien) END)",
                    NomColonne = "DateDetailEnt",
                    TypeChamps = "DATE",
                    Mask = "d",
                    TitreColonne = Traduction.sDate,
                };
            }
        }
        public static ChampsDBase cdsDescrDetailEnt
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(CASE WHEN deLieAUnProgEnt = 1 THEN NULL ELSE (SELECT entDescription FROM TAM_Entretiens WHERE entNoSeq = deNoEntretien) END)",
                    NomColonne = "DescrDetailEnt",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sDescription,
                };
            }
        }
        public static ChampsDBase cdsTypeDetailEnt
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = string.Format("(CASE WHEN deLieAUnProgEnt = 1 THEN NULL ELSE '{0}' END)", Traduction.sEntretien.CheckApos()),
                    NomColonne = "TypeDetailEnt",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sProvenance,
                };
            }
        }
        
        public static ChampsDBase cdsCoutDetailEnt
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(deQte * deCoutUn)",
                    NomColonne = "CoutDetailEnt",
                    TypeChamps = "NUMERIC",
                    Mask = "c",
                    TitreColonne = Traduction.sCout,
                };
            }
        }
        #endregion VSGRID

        public static ChampsDBase cdsPiece
        {
            get
            {
                return new ChampsDBase
                {
                    NomChamps = "(piNumero || ' - ' || piDescription)",
                    NomColonne = "Piece",
                    TypeChamps = "VARCHAR",
                    TitreColonne = Traduction.sPiece,
                };
            }
        }
        #endregion DETAIL DBASE

        #region METHODE

        /// <summary>
        /// Set once the handler has reported a lost network connection; after that, every later
        /// unhandled exception is marked handled and ignored while the process exits.
        /// </summary>
        private bool bEnErreurReseau = false;

        public App()
        {
            // Pour empêche le crash quand le thème DevExpress n'est pas choisi pour une application WPF
            // Contourne le problème de fonction de la propiété "AllowLinkedRangeColor" des Chart
            // Pour régler => Avant d'inspecter le ThemeEnCours via les cs, je le cast via un xml 
            string sThemeDansXML = Utility.GetXmlAttr(configXMLFilesPath, "config_general.xml", "Application", "Theme");
            // Only four theme names are kept as is. "DXStyle" is replaced by LightGray without
            // rewriting the file, while a missing or unknown value falls back to LightGray and
            // writes it back to config_general.xml so the next start reads a valid name.
            if (sThemeDansXML == "MetropolisDark")
            {
                ThemeEnCours = "MetropolisDark";
            }
            else if (sThemeDansXML == "MetropolisLight")
            {
                ThemeEnCours = "MetropolisLight";
            }
            else if (sThemeDansXML == "LightGray")
            {
                ThemeEnCours = "LightGray";
            }
            else if (sThemeDansXML == "DXStyle")
            {
                ThemeEnCours = "LightGray";
            }
            else if (sThemeDansXML == "Office2010Black")
            {
                ThemeEnCours = "Office2010Black";
            }
            else
            {
                ThemeEnCours = "LightGray";
                Utility.EditXmlAttr(configXMLFilesPath, "config_general.xml", "Theme", ThemeEnCours);
            }
            // Shares the chosen theme with Utility; OnStartup later applies the same name to the
            // whole application.
            Utility.themeEnCours = ThemeEnCours;
            // Important : ZArgument ne peut pas évaluer l'expression reg si la propriété SetThemeName n'est pas spécifiée.
            ButtonEdit tmp = new ButtonEdit();
            DevExpress.Xpf.Core.ThemeManager.SetThemeName(tmp, ThemeEnCours);

            // Runs after the theme is chosen, so the resources loaded by InitializeComponent
            // already see the theme set on the temporary editor.
            InitializeComponent();
            // By default WPF elements format with en-US regardless of the user's settings;
            // overriding Language metadata for every FrameworkElement makes bindings format dates
            // and numbers with the current culture. The override is allowed only once per type,
            // which holds as long as App is constructed once.
            FrameworkElement.LanguageProperty.OverrideMetadata(
             typeof(FrameworkElement),
             new FrameworkPropertyMetadata(
                 System.Windows.Markup.XmlLanguage.GetLanguage(
                     System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));

        }
        
        /// <summary>
        /// Runs on a worker thread with its own OleDb connection. It first clears assEtatEntretien
        /// for assets that have no alert rows, then creates the temporary alerts, runs each
        /// updater, and merges the temporary set back with UpdateAlertesFromAlertesTEMP. The
        /// rcDateDerniereMAJAlertes_TAM stamp is written only after all of this has returned.
        /// </summary>
        private static void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            OleDbConnection DbConnection = new OleDbConnection(ManipulationsDBase.ConnStrDBase);
            DbConnection.Open();
            ManipulationsDBase.ExecuteQuery("UPDATE TAM_ASSETS SET assEtatEntretien = 0 WHERE (SELECT COUNT(alNoSeq) FROM Alertes WHERE alNoAssets = assNoSeq) = 0");
            Utility.CreateAlertesTEMP(DbConnection);
            UpdateAlertesRENTAREL.UpdateToutesAlertesGeneralesTAM_ASS();
            UpdateAlertesRENTAREL.UpdateToutesAlertesTAM_ENTRET(DbConnection);
            UpdateAlertesRENTAREL.UpdateToutesAlertesGeneralesCO();
            UpdateAlertesRENTAREL.UpdateAlertesINVENT(DbConnection);
            UpdateAlertesRENTAREL.UpdateAlertesTAM_NO(DbConnection);
            Utility.UpdateAlertesFromAlertesTEMP(DbConnection);
            DbConnection.Close();
            DbConnection.Dispose();
            string[] sParam = { "rcDateDerniereMAJAlertes_TAM" };
            object[] oParam = { DateTime.Today };
            ManipulationsDBase.UpdateRowDBase("ReglesCompil", sParam, oParam, "");
        }
        /// <summary>
        /// Raised on the thread that called RunWorkerAsync. It closes the progress window if one is
        /// open and sends the reminder e-mails synchronously, so bUpdateAlertesEnCours is cleared
        /// only after the e-mails have gone out.
        /// </summary>
        private static void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Utility.wpb != null) Utility.wpb.Close();
            EnvoiCourrielRappels();
            bUpdateAlertesEnCours = false;
        }
        /// <summary>
        /// Returns as soon as the worker has started; the flag is set before the start, so it is
        /// already true when this method returns.
        /// </summary>
        public static void UpdateToutesAlertes()
        {
            bUpdateAlertesEnCours = true;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            bw.RunWorkerAsync();
            
        }
        
        /// <summary>
        /// Builds an access level without reading the database. For every property of
        /// TAM_NiveauxAcces, it looks for the field definition of the same name (case-insensitive);
        /// when that field is typed "INT" and has a ValeurParDefautAjout, the default is unboxed to
        /// int and assigned. Properties with no INT match keep their constructor values, and the
        /// description is then forced to "ADMIN".
        /// </summary>
        public static void SetNiveauAccesAdmin()
        {
            niveauAccesEnCours = new TAM_NiveauxAcces();
            List<ChampsDBase> lCDS = TablesRENTAREL.TAM_NiveauxAcces.GetListeChamps();
            Type t = typeof(TAM_NiveauxAcces);
            System.Reflection.PropertyInfo[] propNA = t.GetProperties();
            foreach (System.Reflection.PropertyInfo prop in propNA)
            {
                foreach (ChampsDBase cds in lCDS)
                {
                    if (cds.NomChamps.ToUpperInvariant() == prop.Name.ToUpperInvariant())
                    {
                        if (cds.TypeChamps == "INT" && cds.ValeurParDefautAjout != null)
                        {
                            prop.SetValue(niveauAccesEnCours, (int)cds.ValeurParDefautAjout, null);
                        }
                    }
                }
            }
            niveauAccesEnCours.NADescription = "ADMIN";
        }

        /// <summary>
        /// The outer loop repeats only when a licensed, non-network edition points at a remote
        /// server: the configuration is rewritten to a local standalone server and the connection
        /// is attempted again. It then runs the two activation checks.
        /// </summary>
        public static async Task ConnectDBase()
        {
            #region CONNECT DBASE

                while (true)
                {
                    // Reloads the connection settings, including the database password, before
                    // every connection attempt of the outer loop.
                    await DBaseRENTAREL.RefreshVarConnexionDBase(); // Nécessaire pour obtenir la base de données à utiliser.
                    bool? bConnTest = null;
                    bool bEssaiMotDePasse = false;
                    List<string> listPwdDBaseTestTried = new List<string>();
                    listPwdDBaseTestTried.Add(DBaseRENTAREL.pwdDBase);
                    // Tries up to three passwords, using the number of entries in
                    // listPwdDBaseTestTried to know which attempt this is. A failed first attempt
                    // switches between the two known passwords when the configured one is one of
                    // them and otherwise keeps it; a failed second attempt switches to the third
                    // password. A failure on the third attempt shows the connection dialog.
                    while (true)
                    {
                        // The connection string is rebuilt on each pass because
                        // DBaseRENTAREL.pwdDBase, and possibly the server settings after the
                        // dialog, may have changed since the last attempt.
                        ManipulationsDBase.ConnStrDBase = UpdateDBaseRENTAREL.SetConnStr(false);
                        if (listPwdDBaseTestTried.Count() == 1)
                        {
                            try
                            {
                                OleDbConnection DbConnection = new OleDbConnection(ManipulationsDBase.ConnStrDBase);
                                DbConnection.Open();
                                DbConnection.Close();
                                DbConnection.Dispose();
                            }
                            catch
                            {
                                if (listPwdDBaseTestTried[0] == "<db-password-1>") DBaseRENTAREL.pwdDBase = "<db-password-2>";
                                else if (listPwdDBaseTestTried[0] == "<db-password-2>") DBaseRENTAREL.pwdDBase = "<db-password-1>";
                                listPwdDBaseTestTried.Add(DBaseRENTAREL.pwdDBase);
                                continue;
                            }
                            break;
                        }
                        else if (listPwdDBaseTestTried.Count() == 2)
                        {
                            try
                            {
                                OleDbConnection DbConnection = new OleDbConnection(ManipulationsDBase.ConnStrDBase);
                                DbConnection.Open();
                                DbConnection.Close();
                                DbConnection.Dispose();
                            }
                            catch
                            {
                                DBaseRENTAREL.pwdDBase = "<db-password-3>";
                                listPwdDBaseTestTried.Add(DBaseRENTAREL.pwdDBase);
                                continue;
                            }
                            break;
                        }
                        else if (listPwdDBaseTestTried.Count() == 3)
                        {
                            try
                            {
                                OleDbConnection DbConnection = new OleDbConnection(ManipulationsDBase.ConnStrDBase);
                                DbConnection.Open();
                                DbConnection.Close();
                                DbConnection.Dispose();
                            }
                            catch (Exception sErreur)
                            {
                                // Shows the connection error message in a dialog. False ends the
                                // process, true reinitializes the application for the new
                                // settings, and true or no result both loop back to retry the
                                // third attempt with the rebuilt connection string, so the loop
                                // continues until a connection opens or the user cancels.
                                dxwInfoConnVSComm dxw = new dxwInfoConnVSComm();
                                dxw.MessageInfoProblemeConnexion = sErreur.Message;
                                bConnTest = dxw.ShowDialog();
                                if (bConnTest == true)
                                {
                                    InitAppForNewDBaseConnection();
                                }
                                if (bConnTest == false)
                                {
                                    Environment.Exit(0);
                                }
                                bEssaiMotDePasse = false;
                                continue;
                            }
                            break;
                        }
                        break;
                    }

                    // bConnTest is null when a connection opened without the dialog and true when
                    // the dialog was accepted; false never reaches here because that path exits,
                    // so in practice UpdateDBase runs on every path that continues.
                    if (bConnTest != false)
                    {
                        // DO une update des tables avant de faire la vérif de la version SQLServer
                        UpdateDBase();
                    }
                    // RetInfoEdition reads rcAction_TAM, rcVision_TAM and rcDateInstall_TAM, which
                    // UpdateDBase creates or fills on first use, so this call has to come after
                    // UpdateDBase.
                    RetInfoEdition(); // Doit rouler après l'update de la dbase
                    // A licensed edition that is not networkable may only use "(local)" or
                    // "localhost". Anything else is rewritten in config_connection.xml and in
                    // memory as "(local)" with type "standalone", and the outer loop connects
                    // again.
                    if (!IsModeDemo && !IsNetworkable && DBaseRENTAREL.dbaseServer != "(local)" && DBaseRENTAREL.dbaseServer != "localhost")
                    {
                        DXMessageBox.Show(MultiLang.ml.ml_string(989, "L'édition que vous possédez actuellement (") + EditionEnCoursLong + MultiLang.ml.ml_string(990, ") ne permet pas l'installation réseau!"), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                        Utility.EditXmlAttr(configXMLFilesPath, "config_connection.xml", "Database_server_name", "(local)");
                        Utility.EditXmlAttr(configXMLFilesPath, "config_connection.xml", "Database_connection_type", "standalone");
                        DBaseRENTAREL.dbaseServer = "(local)";
                        DBaseRENTAREL.dbaseConnectionType = "standalone";
                    }
                    else
                    {
                        break;
                    }
                }
                #endregion CONNECT DBASE
                #region VÉRIF ACTIVATION
                // rcServerCompAtActiv_TAM holds the server name recorded at activation. The check
                // below runs only for a remote, non-hosted database outside a first opening, and
                // only when that recorded name is non-empty and differs, ignoring case, from the
                // current server.
                string serverCompAtActivation = (string)ManipulationsDBase.GetUneRowUneColumn("rcServerCompAtActiv_TAM", "ReglesCompil", "");
                if (!Utility.IsPremiereOuvertureApp && DBaseRENTAREL.dbaseServer != "(local)" && DBaseRENTAREL.dbaseServer != "localhost" && !string.IsNullOrEmpty(serverCompAtActivation) && serverCompAtActivation.ToUpper() != DBaseRENTAREL.dbaseServer.ToUpper() && DBaseRENTAREL.dbaseConnectionType != "hosted")
                {
                    string activationCodeDbaseEnCours = (string)ManipulationsDBase.GetUneRowUneColumn("rcCodeActivation_TAM", "ReglesCompil", "");
                    string idCodeQuiDevraitEtre_NOUVEAU = Activation.GetNewIdentificationCode();
                    // When the stored activation code is not in the permanent list, the database
                    // gets a fresh identification code and is reset to the trial markers 'D' and
                    // 'Marteau', which RetInfoEdition will read as demo mode. A licensed edition
                    // is told to reactivate and the process exits; a demo edition keeps running
                    // with the reset values.
                    if (!listActivationCodesPermanent.Contains(activationCodeDbaseEnCours))
                    {
                        if (IsModeDemo)
                        {
                            ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET  rcZalteLinID_TAM = '" + idCodeQuiDevraitEtre_NOUVEAU + "', rcVISION_TAM = 'D', rcACTION_TAM = 'Marteau'");
                        }
                        else
                        {
                            ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET  rcZalteLinID_TAM = '" + idCodeQuiDevraitEtre_NOUVEAU + "', rcVISION_TAM = 'D', rcACTION_TAM = 'Marteau'");
                            DXMessageBox.Show(MultiLang.ml.ml_string(1075, "La base de données n'est pas activée sur ce poste. Vous devrez l'activer pour pouvoir continuer à utiliser le logiciel. L'application va se terminer. Au redémarrage on vous demandera votre code d'activation."));
                            Environment.Exit(0);
                        }
                    }
                }
                // For a local, non-hosted database, the stored identification code must match
                // either the current or the new code computed for this machine; a mismatch with
                // both, unless the activation code is permanent, triggers the same reset and, for
                // a licensed edition, the same exit.
                if (!Utility.IsPremiereOuvertureApp && (DBaseRENTAREL.dbaseServer == "(local)" || DBaseRENTAREL.dbaseServer == "localhost") && DBaseRENTAREL.dbaseConnectionType != "hosted")
                {
                    string idCodeDbaseEnCours = (string)ManipulationsDBase.GetUneRowUneColumn("rcZalteLinID_TAM", "ReglesCompil", "");
                    string activationCodeDbaseEnCours = (string)ManipulationsDBase.GetUneRowUneColumn("rcCodeActivation_TAM", "ReglesCompil", "");
                    string idCodeQuiDevraitEtre = Activation.GetIdentificationCode();
                    string idCodeQuiDevraitEtre_NOUVEAU = Activation.GetNewIdentificationCode();
                    if (idCodeDbaseEnCours != idCodeQuiDevraitEtre && idCodeDbaseEnCours != idCodeQuiDevraitEtre_NOUVEAU && !listActivationCodesPermanent.Contains(activationCodeDbaseEnCours))
                    {
                        if (IsModeDemo)
                        {
                            ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET  rcZalteLinID_TAM = '" + idCodeQuiDevraitEtre_NOUVEAU + "', rcVISION_TAM = 'D', rcACTION_TAM = 'Marteau'");
                        }
                        else
                        {
                            ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET  rcZalteLinID_TAM = '" + idCodeQuiDevraitEtre_NOUVEAU + "', rcVISION_TAM = 'D', rcACTION_TAM = 'Marteau'");
                            DXMessageBox.Show(MultiLang.ml.ml_string(1075, "La base de données n'est pas activée sur ce poste. Vous devrez l'activer pour pouvoir continuer à utiliser le logiciel. L'application va se terminer. Au redémarrage on vous demandera votre code d'activation."));
                            Environment.Exit(0);
                        }
                    }
                }
            #endregion VÉRIF ACTIVATION
        }
        /// <summary>
        /// Prepares ReglesCompil for licensing and then applies the schema updates. The value of
        /// rcZalteLinID_TAM selects the path: empty converts an old database, "T20" writes fresh
        /// trial values, a value ending in "V30" asks before converting, and any other value of
        /// three or more characters ending in neither ends the process. Values of one or two
        /// characters match no branch and go straight to the updates.
        /// </summary>
        public static void UpdateDBase()
        {
            // Only when this call returns true are the three other licence columns added with
            // their defaults, 'T20' for the identification code being the one tested below.
            if (ManipulationsDBase.AddFieldToDBase("ReglesCompil", "rcDateInstall_TAM", "DATE", "", true))
            {
                // DONT TRANSLATE
                ManipulationsDBase.AddFieldToDBase("ReglesCompil", "rcZalteLinID_TAM", "VARCHAR(25)", "'T20'", false);
                ManipulationsDBase.AddFieldToDBase("ReglesCompil", "rcVISION_TAM", "VARCHAR(10)", "'D'", false);
                ManipulationsDBase.AddFieldToDBase("ReglesCompil", "rcACTION_TAM", "VARCHAR(10)", "'Marteau'", false);
                ManipulationsDBase.AddFieldToDBase("ReglesCompil", "rcCodeActivation_TAM", "VARCHAR(25)", "''", false);
            }
            string sCodeVSOFTDBase = (string)ManipulationsDBase.GetUneRowUneColumn("rcZalteLinID_TAM", "ReglesCompil", "");
            // An empty identification code marks the database as a first opening. The install
            // date, a new identification code and the trial markers are written only if
            // UpdateDBaseFromV3ToV4 succeeds; if it returns false, nothing is written and the
            // updates below still run.
            if (sCodeVSOFTDBase == "") // Le numéro n'a pas été mis dans la dbase encore/alors dbase svr 3.0
            {
                Utility.IsPremiereOuvertureApp = true;
                if (UpdateDBaseRENTAREL.UpdateDBaseFromV3ToV4())
                {
                    List<ChampsDBase> lCDS = new List<ChampsDBase>();
                    // DONT TRANSLATE
                    lCDS.Add(new ChampsDBase { NomChamps = "rcDateInstall_TAM", TypeChamps = "DATE", ValDateTimeChamps = DateTime.Now });
                    lCDS.Add(new ChampsDBase { NomChamps = "rcZalteLinID_TAM", TypeChamps = "VARCHAR", ValStringChamps = Activation.GetNewIdentificationCode() });
                    lCDS.Add(new ChampsDBase { NomChamps = "rcVISION_TAM", TypeChamps = "VARCHAR", ValStringChamps = "D" });
                    lCDS.Add(new ChampsDBase { NomChamps = "rcACTION_TAM", TypeChamps = "VARCHAR", ValStringChamps = "Marteau" });
                    ManipulationsDBase.UpdateRowDBase("ReglesCompil", lCDS, "", 0, "");
                }
            }
            else if (sCodeVSOFTDBase == "T20")
            {
                Utility.IsPremiereOuvertureApp = true; // Dans ce cas on doit faire un update du serveur comme si c'est la première install
                List<ChampsDBase> lCDS = new List<ChampsDBase>();
                lCDS.Add(new ChampsDBase { NomChamps = "rcDateInstall_TAM", TypeChamps = "DATE", ValDateTimeChamps = DateTime.Now });
                lCDS.Add(new ChampsDBase { NomChamps = "rcZalteLinID_TAM", TypeChamps = "VARCHAR", ValStringChamps = Activation.GetNewIdentificationCode() });
                lCDS.Add(new ChampsDBase { NomChamps = "rcVISION_TAM", TypeChamps = "VARCHAR", ValStringChamps = "D" });
                lCDS.Add(new ChampsDBase { NomChamps = "rcACTION_TAM", TypeChamps = "VARCHAR", ValStringChamps = "Marteau" });
                ManipulationsDBase.UpdateRowDBase("ReglesCompil", lCDS, "", 0, "");
            }
            else if (sCodeVSOFTDBase != "" && sCodeVSOFTDBase.Length > 2 && sCodeVSOFTDBase.Substring(sCodeVSOFTDBase.Length - 3, 3) != "V30" && sCodeVSOFTDBase.Substring(sCodeVSOFTDBase.Length - 3, 3) != "T20") // La dbase svr les 3 dernières chars sont les chars du code dbase REGISTERED
            {
                Environment.Exit(0);
            }
            else if (sCodeVSOFTDBase != "" && sCodeVSOFTDBase.Length > 2 && sCodeVSOFTDBase.Substring(sCodeVSOFTDBase.Length - 3, 3) == "V30") // La dbase svr esu'il n'y a pas de code REGISTERED
            {
                Utility.IsPremiereOuvertureApp = true; // Dans ce cas on doit faire un update du serveur comme si c'est la première install
                // The message shows the database path, file and server and asks the user to
                // confirm a one-way conversion. Yes converts and writes the first-opening values
                // when the conversion succeeds; No or Cancel end the process before any update.
                switch (MessageBox.Show(string.Format(MultiLang.ml.ml_string(550, "Attention! Vous êtes sur le point de convertir la base de données ('{0}\\{1}' sur l'ordinateur {2}) de la version 3.0 vers la version 4.0.\nAprès la conversion, la base de données ne sera plus utilisable avec la version 3.0 et la nouvelle version 4.0 sera en mode d'essai. \n\nÊtes-vous certain de vouloir continuer? Si vous ne voyez pas de quoi il est question, cliquez sur Non. Vous serez redirigé vers les instructions de migration."), DBaseRENTAREL.dbasePath, DBaseRENTAREL.dbaseFile, DBaseRENTAREL.dbaseServer), Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning))
                {
                    case MessageBoxResult.Yes:
                        if (UpdateDBaseRENTAREL.UpdateDBaseFromV3ToV4())
                        {
                            List<ChampsDBase> lCDS = new List<ChampsDBase>();
                            lCDS.Add(new ChampsDBase { NomChamps = "rcDateInstall_TAM", TypeChamps = "DATE", ValDateTimeChamps = DateTime.Now });
                            lCDS.Add(new ChampsDBase { NomChamps = "rcZalteLinID_TAM", TypeChamps = "VARCHAR", ValStringChamps = Activation.GetNewIdentificationCode() });
                            lCDS.Add(new ChampsDBase { NomChamps = "rcVISION_TAM", TypeChamps = "VARCHAR", ValStringChamps = "D" });
                            lCDS.Add(new ChampsDBase { NomChamps = "rcACTION_TAM", TypeChamps = "VARCHAR", ValStringChamps = "Marteau" });
                            ManipulationsDBase.UpdateRowDBase("ReglesCompil", lCDS, "", 0, "");
                        }
                        break;
                    case MessageBoxResult.No:
                    case MessageBoxResult.Cancel:
                        Environment.Exit(0);
                        break;
                }
            }
            // Reached on every path that did not exit: the progress window stays open while both
            // update passes run, then is closed if it exists.
            Utility.ShowProgressBar(MultiLang.ml.ml_string(1726, "Mise à jour de la base de données..."));
            UpdateDBaseRENTAREL.UpdateDBaseV4();
            UpdateDBaseRENTAREL.UpdateDBaseTAM(); // TAM PART
            if (Utility.wpb != null) Utility.wpb.Close();
        }

        /// <summary>
        /// Recomputes licence, edition and demo state from ReglesCompil and the vendor file, then
        /// publishes it to Utility. The return value is true only in demo mode, whether or not the
        /// trial has expired, and InitAppForNewDBaseConnection uses it to decide whether to show
        /// the demo window.
        /// </summary>
        public static bool RetInfoEdition()
        {
           bool bReturn = false;
            // Code généré pour bloquer l'u du programme pendant la période de démo.
            IsExpiree = false;

            // Si le fichier de licence existe c'est qu'on est dans la version distributeur
            if (!Directory.Exists(vendorXMLFilesPath)) Directory.CreateDirectory(vendorXMLFilesPath);
            // The presence of config_vendor.xml alone switches the application to the distributor
            // edition; its attributes replace the support e-mail, domain and distributor identity.
            if (File.Exists(vendorXMLFilesPath + "config_vendor.xml"))
            {
                IsVersionDistributeur = true;
                EmailSupport = Utility.GetXmlAttr(vendorXMLFilesPath, "config_vendor.xml", "Application", "SupportEmail");
                URLDomaineZalteLin = Utility.GetXmlAttr(vendorXMLFilesPath, "config_vendor.xml", "Application", "Domain");
                NomDistributeur = Utility.GetXmlAttr(vendorXMLFilesPath, "config_vendor.xml", "Application", "Company");
                IDFastSpringDistributeur = Utility.GetXmlAttr(vendorXMLFilesPath, "config_vendor.xml", "Application", "IDFastSpring");
            }

            // Pour lire la table de la dbase, avec la pwd qui n'est pas cryptée)
            List<ChampsDBase> listCDS = new List<ChampsDBase>();
            // DONT TRANSLATE
            listCDS.Add(new ChampsDBase { NomChamps = "rcAction_TAM" });
            listCDS.Add(new ChampsDBase { NomChamps = "rcVision_TAM" });
            listCDS.Add(new ChampsDBase { NomChamps = "rcDateInstall_TAM" });
            // The three fields are read in the order they were added, so index 0 is the action
            // code, 1 the edition code and 2 the install date; the indexes below depend on this
            // order.
            listCDS = ManipulationsDBase.GetUneRowMultipleColumns(listCDS, "ReglesCompil", "");

            // EDITION
            string sDataEdition = listCDS[0].ValStringChamps;
            EditionEnCoursShort = listCDS[1].ValStringChamps;

            // DATE
            DateInstall = listCDS[2].ValDateTimeChamps;
            // DateInstall must not be null here, since .Value on an empty nullable throws.
            // Example: installed ten days before now gives DateExpire twenty days ahead and
            // NbreJoursRestants 20; the int cast truncates, so 19.6 days becomes 19 and -0.4
            // becomes 0, which already counts as expired below.
            DateExpire = DateInstall.Value.AddDays(NbreJoursDemoAlloues);
            NbreJoursRestants = (int)DateExpire.Subtract(DateTime.Now).TotalDays;
            // Si la date d'installation est dans le futur, la ramène 31 jours en arrière
            if (NbreJoursRestants > 31)
            {
                ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET rcDateInstall_TAM = '" + Utility.FormatDateDBase(DateTime.Now.AddDays(-31), "d") + "'");
                Environment.Exit(0);
            }
            

            // Modif pour activation DÉMO
            // DONT TRANSLATE
            switch (sDataEdition)
            {
                // Any other action code leaves IsModeDemo at its previous value, which starts as
                // true.
                case "Marteau":
                    IsModeDemo = true;
                    break;
                case "Poulet":
                    IsModeDemo = false;
                    break;
            }
            
            
            // C'est à partir d'ici qu'on va inspecter le mode démo 
            if (IsModeDemo == true)
            {
                bReturn = true;
                if (NbreJoursRestants > 0) IsExpiree = false; else IsExpiree = true;
            }

           


            switch (EditionEnCoursShort)
            {
                case "D":
                    EditionEnCoursLong = "Trial Edition";
                    break;
                case "STANDALONE":
                    EditionEnCoursLong = "Standalone Edition";
                    break;
                case "NETWORK":
                    EditionEnCoursLong = "Network Edition";
                    break;
            }
            // Modif pour empêcher l'installation de la dbase sur un serveur réseau SI ce n'est pas la version du tout
            if (IsModeDemo == true || EditionEnCoursLong.Contains("Network"))
            {
                IsNetworkable = true;
            }
            else
            {
                IsNetworkable = false;
            }

            // La date de dernière sauvegarde
            DateTime? dtDerSauvegarde = (DateTime?)ManipulationsDBase.GetUneRowUneColumn("LGEDATETRANSACTION", "LogEvenements");
            string txtSauvegarde = "";
            if (dtDerSauvegarde == null) txtSauvegarde = MultiLang.ml.ml_string(551, "Jamais");
            else txtSauvegarde = string.Format("{0:d}", dtDerSauvegarde);

            // A licensed edition closes every open demo window, found by its exact type.
            if (IsModeDemo == false)
            {
                foreach (System.Windows.Window w in Application.Current.Windows)
                {
                    if (w.GetType() == typeof(windDemo))
                    {
                        w.Close();
                    }
                }
            }

            RefreshVariablesApp();

            return bReturn;
        }

        /// <summary>
        /// Copies App's static state into Utility's own fields. These are snapshots, so this has to
        /// run again after any of the source values change, which RetInfoEdition does at its end.
        /// The two access-level flags are copied only when a user access level exists; otherwise
        /// Utility keeps whatever it held before.
        /// </summary>
        public static void RefreshVariablesApp()
        {
            Utility.cryptingKey = cryptingKey;
            Utility.programDataRENTARELFolderPath = programDataRENTARELFolderPath;
            Utility.configXMLFilesPath = configXMLFilesPath;
            Utility.layoutXMLFilesPath = layoutXMLFilesPath;
            Utility.AppTitle = AppTitle;
            // Hands Utility a delegate it can call to reload the ReglesCompil settings without
            // referring to DBaseRENTAREL directly.
            Utility.delegRefreshVariableApp = DBaseRENTAREL.RefreshVarReglesCompilGlobale_TAM;
            Utility.s_UniteOdo = Traduction.s_UniteOdo;
            Utility.appPath = appPath;
            Utility.MajorVersionApp = MajorVersionApp;
            Utility.IsNetworkable = IsNetworkable;
            Utility.IsVersionDistributeur = IsVersionDistributeur;
            Utility.IsModeDemo = IsModeDemo;
            Utility.EmailSupport = EmailSupport;
            Utility.DateInstall = DateInstall;
            Utility.DateExpire = DateExpire;
            Utility.NbreJoursRestants = NbreJoursRestants;
            Utility.NbreJoursDemoAlloues = NbreJoursDemoAlloues;
            if (niveauAccesEnCours != null)
            {
                Utility.niveauEnCours_PasSuppression = niveauAccesEnCours.NAPasSuppression;
                Utility.niveauEnCours_PasEdition = niveauAccesEnCours.NAPasEdition;
            }

        }

        /// <summary>
        /// base.OnStartup raises the Startup event, so Application_Startup and its language window
        /// run before the application-wide theme is set on the next line.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            DevExpress.Xpf.Core.ThemeManager.ApplicationThemeName = ThemeEnCours;
            WinMDFix.Helper.Replace();
        }

        /// <summary>
        /// Writes a bug report for every unhandled dispatcher exception. It then either ends the
        /// process (network loss, or after the user answers Yes), lets WPF treat the exception as
        /// unhandled (No or Cancel), or marks it handled and continues (the two ignored error
        /// types).
        /// </summary>
        private async void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            if (bEnErreurReseau)
            {
                e.Handled = true;
                return;
            }
            // && binds tighter than ||, so this reads as (message matches) or (inner message
            // matches), each side also requiring that no network error has been reported yet. A
            // match shows the lost-connection message naming the server and exits.
            if (e.Exception != null && bEnErreurReseau == false && e.Exception.Message.Contains("Unable to complete network request to host ") || (e.Exception.InnerException != null && bEnErreurReseau == false && e.Exception.InnerException.Message.Contains("Unable to complete network request to host ")))
            {
                bEnErreurReseau = true;
                DXMessageBox.Show(string.Format(MultiLang.ml.ml_string(1359, "La connexion au serveur de données '{0}' a été perdue. Veuillez vérifier votre connexion puis relancez l'application."), DBaseRENTAREL.dbaseServer), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                Environment.Exit(0);
                e.Handled = true;
            }
            DateTime dtErreur = DateTime.Now;
            // The timestamp parts are not zero-padded and stop at the second, so two errors within
            // the same second share one name; the File.Exists test below then keeps the first
            // report and skips writing the second.
            string nomFichierTxt = "BugReportTAM_" + dtErreur.Year + "_" + dtErreur.Month + "_" + dtErreur.Day + "_" + dtErreur.Hour + "_" + dtErreur.Minute + "_" + dtErreur.Second + ".txt";
            if (!Directory.Exists(bugReportsFilesPath)) Directory.CreateDirectory(bugReportsFilesPath);

            string sParam = "";
            // Every parameter is prefixed with a comma, so parameters a and b give ",a,b".
            foreach (string param in Utility.lastQueryParameters) sParam += ("," + param);

            Exception baseExcep = e.Exception.GetBaseException();
            string sBaseExcepStackTrace = "";
            if (baseExcep != null) sBaseExcepStackTrace = baseExcep.StackTrace;

            string path = bugReportsFilesPath + nomFichierTxt;
            // Crée le fichier
            // On vérifie quand même qu'on crée pas le meme fichier 2 fois de suite, notamment pour le fichier TAM lors de l'erreur réseau
            string sVFM40IsInstalled = "";
            // The other application is detected by its installed name on every error, and its
            // connection settings are added to the report only when it is found.
            bIsVFM40InstalledOnThisPC = Utility.IsApplictionInstalled("Vehicle Fleet Manager 4.0");
            if (bIsVFM40InstalledOnThisPC)
            {
                sVFM40IsInstalled = "**Vehicle Fleet Manager 4.0 is installed on this computer**";
                pathDbaseVFM40 = Utility.GetXmlAttr(programDataRENTARELFolderPath + "\\Vehicle Fleet Manager 4.0\\config", "config_connection.xml", "Application", "DBase_path", "");
                dbaseNameVFM40 = Utility.GetXmlAttr(programDataRENTARELFolderPath + "\\Vehicle Fleet Manager 4.0\\config", "config_connection.xml", "Application", "DBase_name", "");
                dbaseServerNameVFM40 = Utility.GetXmlAttr(programDataRENTARELFolderPath + "\\Vehicle Fleet Manager 4.0\\config", "config_connection.xml", "Application", "Database_server_name", "");
            }
            if (!File.Exists(path))
            {
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.WriteLine("OS Version : " + Environment.OSVersion);
                    sw.WriteLine("Assembly Version : " + FullAssemblyVersion);
                    if (sVFM40IsInstalled != "")
                    {
                        string versionVFM40 = Utility.GetXmlAttr(programDataRENTARELFolderPath + "\\Vehicle Fleet Manager 4.0", "info.xml", "Application", "version", "");
                        sw.WriteLine(sVFM40IsInstalled);
                        sw.WriteLine("VFM40 Version : " + versionVFM40);
                        sw.WriteLine("VFM40 DBase server computer : " + dbaseServerNameVFM40);
                        sw.WriteLine("VFM40 DBase path on server : " + pathDbaseVFM40);
                        sw.WriteLine("VFM40 DBase file name : " + dbaseNameVFM40);
                    }
                    sw.WriteLine("Date install : " + DateInstall);
                    // These two helpers query WMI, so their values describe the hardware when the
                    // error happened.
                    sw.WriteLine(GetRAMAmount());
                    sw.WriteLine(GetProcessorName());
                    System.Drawing.Rectangle resolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                    sw.WriteLine("Screen res : " + resolution.Width + " X " + resolution.Height);
                    sw.WriteLine("Platform ID : " + Environment.OSVersion.Platform);
                    sw.WriteLine("Directory : " + Environment.CurrentDirectory);
                    sw.WriteLine("Is 64 bits OS : " + Environment.Is64BitOperatingSystem);
                    sw.WriteLine("Culture : " + CultureInfo.CurrentCulture.EnglishName);
                    sw.WriteLine("Calendar : " + CultureInfo.CurrentCulture.Calendar);
                    sw.WriteLine("Data folder : " + programDataRENTARELFolderPath);
                    sw.WriteLine("DBase server computer : " + DBaseRENTAREL.dbaseServer);
                    sw.WriteLine("This computer's name : " + Environment.MachineName);
                    sw.WriteLine("User domain name : " + Environment.UserDomainName);
                    sw.WriteLine("DBase path on server : " + DBaseRENTAREL.dbasePath);
                    sw.WriteLine("DBase file name : " + DBaseRENTAREL.dbaseFile);
                    sw.WriteLine("Exception message : " + e.Exception.Message);
                    sw.WriteLine("LAST EXECUTE QUERY : " + Utility.lastQueryExecute);
                    sw.WriteLine("LAST INSERT INTO QUERY : " + Utility.lastQueryINSERTINTO);
                    sw.WriteLine("LAST UPDATE QUERY : " + Utility.lastQueryUPDATE);
                    sw.WriteLine("PARAM LAST EXEUCUTE QUERY : " + sParam);
                    sw.WriteLine("TARGET SITE : " + e.Exception.TargetSite);
                    sw.WriteLine("INNER EXCEPTION : " + e.Exception.InnerException);
                    sw.WriteLine("SOURCE : " + e.Exception.Source);
                    sw.WriteLine("STACKTRACE : " + e.Exception.StackTrace);
                    sw.WriteLine("BASE_STACKTRACE : " + sBaseExcepStackTrace);
                    sw.WriteLine("Notes : " + Utility.notesPourBugReport);

                    sw.Close();
                }
            }

            // Errors whose stack trace mentions DockLayoutManager.UnsubscribeSystemEvents, or
            // whose message is the splash-screen ordering message, still get a report file but no
            // dialog; they fall through to e.Handled = true and the application keeps running.
            if (!(e.Exception.StackTrace.Contains("DevExpress.Xpf.Docking.DockLayoutManager.UnsubscribeSystemEvents") || e.Exception.Message.Contains("Show SplashScreen before calling this method.")))
            {
                // Affiche le message
                MessageBoxResult mResult = DXMessageBox.Show(MultiLang.ml.ml_string(1016, "Une erreur s'est produite pendant l'exécution de ") + App.AppTitle + ". " + App.MajorVersionApp + MultiLang.ml.ml_string(1018, " Un rapport a été créé (") + path + MultiLang.ml.ml_string(1019, "). Souhaitez-vous envoyer ce rapport à nos programmeurs afin qu'ils corrigent ce problème le plus rapidement possible?"), Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Error);
                switch (mResult)
                {
                    case MessageBoxResult.Yes:
                        // Obtenir le courriel de l'utilisateur pour savoir de qui vient le as
                        EmailAddress from = new EmailAddress("no_reply@vendor.example");
                        // The sender address starts as the no-reply address and is replaced only
                        // when the dialog is confirmed with a syntactically valid address; a
                        // changed valid address is saved to config_general.xml as EmailOnThisPC
                        // and prefilled next time.
                        dxwInputBox dxwEmail = new dxwInputBox();
                        dxwEmail.LabelPosition = LayoutItemLabelPosition.Top;
                        dxwEmail.TextLabel = MultiLang.ml.ml_string(1902, "Veuillez entrer votre adresse courriel");
                        string emailMem = Utility.GetXmlAttr(configXMLFilesPath, "config_general.xml", "Application", "EmailOnThisPC", "");
                        if (!string.IsNullOrEmpty(emailMem))
                        {
                            dxwEmail.ValeurTxtInitiale = emailMem;
                        }
                        if(dxwEmail.ShowDialog() == true)
                        {
                            RegexUtilities regutil = new RegexUtilities();
                            if(regutil.IsValidEmail(dxwEmail.ValeurFinale))
                            {
                                from = new EmailAddress(dxwEmail.ValeurFinale);
                                if (emailMem != dxwEmail.ValeurFinale) Utility.EditXmlAttr(configXMLFilesPath, "config_general.xml", "EmailOnThisPC", from.Email);
                            }
                        }

                        // Send email via web
                        EmailAddress to = new EmailAddress("support@vendor.example");
                        string subject = "Bug report - " + App.AppTitle + " " + App.MajorVersionApp;
                        // The body carries the company name and e-mail stored in the database, and
                        // the report file is attached as Base64 under its own file name.
                        SendGridMessage msg = MailHelper.CreateSingleEmail(from, to, subject, "Here is a bug report from : " + Environment.NewLine + DBaseRENTAREL.sInfoEnt_Nom + Environment.NewLine + DBaseRENTAREL.sInfoEnt_Courriel, "");
                        //Encoding and converting your file to Base64
                        byte[] bytes = File.ReadAllBytes(path);
                        String file = Convert.ToBase64String(bytes);
                        //adding the attachment    
                        msg.AddAttachment(nomFichierTxt, file); 

                        // The SendGrid message object is serialized to JSON with
                        // JavaScriptSerializer and posted to the web endpoint as UTF-8
                        // application/json, rather than sent through the SendGrid client.
                        var serializer = new JavaScriptSerializer();
                        var modelAsString = serializer.Serialize(msg);

                        HttpClient client = new HttpClient();
                        StringContent content = new StringContent(modelAsString, Encoding.UTF8, "application/json");
                        // In an async void handler, control returns to the dispatcher at the first
                        // await, so Handled has to be set before PostAsync; setting it afterwards
                        // would come too late to stop the crash.
                        e.Handled = true;
                        var responseClient = await client.PostAsync("https://secure.fleet-mobile.example/OutsideActions/SendMessage", content);
                        string response = responseClient.StatusCode.ToString();
                        break;
                    case MessageBoxResult.No:
                    case MessageBoxResult.Cancel:
                        // Returning without setting Handled leaves the exception unhandled, so
                        // WPF's default processing ends the application.
                        return;
                }
                Environment.Exit(0);
            }
            e.Handled = true;
        }
        /// <summary>
        /// Moves a service reminder forward by one frequency period. The start is the stored
        /// next-due date, or today when none is stored. Only date-based services (SVFreqUseDate =
        /// 1) with frequency type 1 to 4 advance: days, weeks (NB × 7 days), months or years.
        /// Example: type 3 with NB 2 moves the date two months later. Every other case rewrites the
        /// start date unchanged.
        /// </summary>
        public static void AnnulerRappelENTRET(int noSeqEnt)
        {
            DateTime svNextDueDate = DateTime.Today;
            TAM_ServicesAssets svAssEnCours = new TAM_ServicesAssets(noSeqEnt);
            if (svAssEnCours.SVNextDueDate != null) svNextDueDate = (DateTime)svAssEnCours.SVNextDueDate;
            if (svAssEnCours.SVFreqUseDate == 1)
            {
                switch (svAssEnCours.SVFreqType)
                {
                    case 1:
                        svNextDueDate = svNextDueDate.AddDays(svAssEnCours.SVFreqNB);
                        break;
                    case 2:
                        svNextDueDate = svNextDueDate.AddDays(svAssEnCours.SVFreqNB * 7);
                        break;
                    case 3:
                        svNextDueDate = svNextDueDate.AddMonths(svAssEnCours.SVFreqNB);
                        break;
                    case 4:
                        svNextDueDate = svNextDueDate.AddYears(svAssEnCours.SVFreqNB);
                        break;
                }
            }
            svAssEnCours.SVNextDueDate = svNextDueDate;
            svAssEnCours.UpdateEnreg();
        }
        /// <summary>
        /// Returns the whole response body of the version page chosen by the application code. An
        /// unknown code leaves the URI empty, so WebRequest.Create throws and the catch returns "";
        /// any network or HTTP failure also returns "".
        /// </summary>
        public static string GetMostRecentVersionNumber(string sCodeApp)
        {
            try
            {
                string uri = "";
                // URL de la page te donnant la version via le fichier text pour le programme
                if (sCodeApp == "TAM20")
                {
                    uri = "http://www.vendor.example/updates/getversnumber_tam20.php";
                }
                else if (sCodeApp == "VFM40")
                {
                    uri = "http://www.vendor.example/updates/getversnumber40.php";
                }
                System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uri);
                System.Net.HttpWebResponse webResponse = (System.Net.HttpWebResponse)webRequest.GetResponse();
                using (Stream str = webResponse.GetResponseStream())
                {
                    using (StreamReader read = new StreamReader(str, Encoding.UTF8))
                    {
                        return read.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetReqWHEREGroupeASS()
        {
            string groupeEnCours = "gadNoGroupesAssets";
            string req_select_where_groupe = "";
            return req_select_where_groupe;
        }
        #endregion METHODE

        /// <summary>
        /// Runs while the base Startup event is raised, before OnStartup applies the theme, so the
        /// language window gets its theme explicitly.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Force TLS 1.2 pour les appels web
            if (Utility.IsDotNet45VersionOrLater())
            {
                // Forces TLS 1.2 for every later web request of the process, but only when the
                // installed framework is 4.5 or later.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }

            ShutdownMode ShutdownModeMem = this.ShutdownMode;
            // With the default OnLastWindowClose, closing the language window, the only window at
            // this point, would end the application; explicit shutdown mode keeps it alive until
            // the original mode is restored.
            this.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            MultiLang.SelectLanguage sl = new MultiLang.SelectLanguage();
            DevExpress.Xpf.Core.ThemeManager.SetThemeName(sl, ThemeEnCours);
            // When a language was chosen, the saved ribbon layout is deleted and toolbar
            // serialization is turned off, so the ribbon is not restored from that file.
            if (sl.LoadSettingsAndShow() == true)
            {
                string cheminSaveLayout = Utility.layoutXMLFilesPath + @"ribbon\ribbon.xml";
                if (File.Exists(cheminSaveLayout)) File.Delete(cheminSaveLayout);
                Utility.bDontSerializeToolbar = true;
            }
            this.ShutdownMode = ShutdownModeMem;

            // Loads the translated strings after the language choice, so every Traduction value
            // used later reflects the selected language.
            Traduction.LoadVariablesTraduction();

        }
        /// <summary>
        /// Adds up the Capacity in bytes of every physical memory module and divides by 1073741824
        /// (2^30), so two 8 GiB modules give 17179869184 / 2^30 = 16.
        /// </summary>
        private static string GetRAMAmount()
        {
            double ram = 0;
            ObjectQuery x = new ObjectQuery("select * from Win32_PhysicalMemory");
            ManagementObjectSearcher mos = new ManagementObjectSearcher(x);
            ManagementObjectCollection moc = mos.Get();
            foreach (ManagementObject os in moc)
            {
                ram += Convert.ToDouble(os.GetPropertyValue("Capacity"));
            }
            return "Total Machine Memory : " + (ram / 1073741824) + " GigaBytes";
        }
        /// <summary>
        /// Names of all processors are concatenated without a separator, so a machine reporting two
        /// processors shows both names run together.
        /// </summary>
        private static string GetProcessorName()
        {
            string processorName = "";
            ObjectQuery x = new ObjectQuery("select * from Win32_Processor");
            ManagementObjectSearcher mos = new ManagementObjectSearcher(x);
            ManagementObjectCollection moc = mos.Get();
            foreach (ManagementObject os in moc)
            {
                processorName += os.GetPropertyValue("Name");
            }
            return "Processor : " + processorName;
        }

        /// <summary>
        /// Runs UpdateDBase first so the schema is current before any view queries the new
        /// database. The main window is reloaded only when a user is already logged in and the
        /// window has finished loading.
        /// </summary>
        public static void InitAppForNewDBaseConnection() // À appeler à l'ouverture, mais seulement si la connexion a réussie, sinon l'app va se fermer, mais il ne sera plus possible de sélectionner la nouvelle table
        {
            UpdateDBase(); // Update la dbase avant de l'utiliser
            mw = (MainWindow)System.Windows.Application.Current.MainWindow;
            // Au démarrage, aucun usager n'est encore connecté : MainWind_Initialized poursuit lui-même (connexion, vue, avis d'essai).
            if (niveauAccesEnCours == null) return;
                    if (mw.IsLoaded)
                    {
                        mw.InitPageMain();
                        mw.ShowUserViewInDockPanel(mw.documentGroup1, "ViewAssets", "", Traduction.sArticles, true);
                    }

            // RetInfoEdition is re-read for the new database, and a true result (demo mode) shows
            // the demo window modally unless a window named "winDemo" is already open.
            if (RetInfoEdition()) // Si c'est une version démo
            {
                WindowCollection wc = System.Windows.Application.Current.Windows;
                bool bDemoShowned = false;
                foreach (Window w in wc)
                {
                    System.Diagnostics.Debug.Print(w.Name);
                    if (w.Name == "winDemo")
                    {
                        bDemoShowned = true;
                    }
                }
                if(!bDemoShowned)
                {
                    windDemo w = new windDemo();
                    w.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The owner is used as the main window when it is one; otherwise the application's main
        /// window is used. The options come from the first ViewAssets found in its logical tree,
        /// and when there is none no window is shown.
        /// </summary>
        public static void ShowFenetreOngletsASS(bool bShowChkNePlusDemander, Window owner, bool HideTxtExplication)
        {
            //Dans le doute, je vérifie l'ownership du window
            MainWindow mw = null;
            mw = owner as MainWindow;
            if (mw == null) mw = (MainWindow)System.Windows.Application.Current.MainWindow;

            var listViewAssets = Utility.GetLogicalChildCollection<ViewAssets>(mw);
            if (listViewAssets.Count > 0)
            {
                ViewAssets VANourrice = listViewAssets[0];
                dxwAffichageOngletsASS dxw = new dxwAffichageOngletsASS();
                dxw.ListLP = VANourrice.ListLP;
                dxw.ShowChkNePlusDemander = bShowChkNePlusDemander;
                dxw.HideTxtExplication = HideTxtExplication;
                dxw.Owner = owner;
                dxw.ShowDialog();
            }
        }
        /// <summary>
        /// Selects recipients with a positive frequency whose last send is before today, so each
        /// row can trigger at most one e-mail per day. A row is sent when its period has elapsed,
        /// approximating months as 31 days and years as 366, or on its weekday, day of month, or
        /// day and month. Each send builds its own reminder file.
        /// </summary>
        public static void EnvoiCourrielRappels()
        {
            OleDbDataReader reader = ManipulationsDBase.GetDbReader("SELECT derNoSeq,DERFREQNB,DERFREQTYPE,DERJOURMOIS,DERJOURSEM,DERMOIS, derDateDerniereMAJ, derEmail FROM TAM_DestEmailRappels WHERE DERFREQNB > 0 AND derDateDerniereMAJ < cast('NOW' AS DATE)");
            while (reader.Read())
            {
                int noSeq = Convert.ToInt32(reader["derNoSeq"]);
                string email = reader["derEmail"].ToString();
                int DERFREQNB = Convert.ToInt32(reader["DERFREQNB"]);
                int DERFREQTYPE = Convert.ToInt32(reader["DERFREQTYPE"]);
                DayOfWeek dWeek;
                // 0 to 6 map to Sunday to Saturday, matching the numbering of the DayOfWeek enum;
                // any other value falls back to Monday.
                switch (Convert.ToInt32(reader["DERJOURSEM"]))
                {
                    case 0:
                        dWeek = DayOfWeek.Sunday;
                        break;
                    case 1:
                        dWeek = DayOfWeek.Monday;
                        break;
                    case 2:
                        dWeek = DayOfWeek.Tuesday;
                        break;
                    case 3:
                        dWeek = DayOfWeek.Wednesday;
                        break;
                    case 4:
                        dWeek = DayOfWeek.Thursday;
                        break;
                    case 5:
                        dWeek = DayOfWeek.Friday;
                        break;
                    case 6:
                        dWeek = DayOfWeek.Saturday;
                        break;
                    default:
                        dWeek = DayOfWeek.Monday;
                        break;
                }
                int DERJOURMOIS = Convert.ToInt32(reader["DERJOURMOIS"]);
                int DERMOIS = Convert.ToInt32(reader["DERMOIS"]);
                DateTime derDateDerniereMAJ = Convert.ToDateTime(reader["derDateDerniereMAJ"]);
                int nbJours = 0;
                if (DERFREQTYPE == 1) nbJours = DERFREQNB;
                if (DERFREQTYPE == 2) nbJours = DERFREQNB * 7;
                if (DERFREQTYPE == 3) nbJours = DERFREQNB * 31;
                if (DERFREQTYPE == 4) nbJours = DERFREQNB * 366;
                DateTime derDateDerniereMAJDeCalcul = DateTime.Today.AddDays((nbJours * -1));
                // Elapsed-period rule, checked first for every type. Example: weekly with
                // DERFREQNB 2 gives 14 days, so a last send 14 or more days ago sends today
                // whatever the weekday. Type 3 with day 31 never matches the day test in a 30-day
                // month, so only this rule applies there.
                if (derDateDerniereMAJ.AddDays(nbJours) <= DateTime.Today) // jours
                {
                    EnvoiCourriel(email, noSeq);
                }
                else if (DERFREQTYPE == 2) // Semaines
                {
                    if (DateTime.Today.DayOfWeek == dWeek && derDateDerniereMAJ < DateTime.Today)
                    {
                        EnvoiCourriel(email, noSeq);
                    }
                }
                else if (DERFREQTYPE == 3) // Mois (une fois par mois)
                {
                    if (DateTime.Today.Day == DERJOURMOIS)
                    {
                        EnvoiCourriel(email, noSeq);
                    }
                }
                else if (DERFREQTYPE == 4) // Année
                {
                    if (DateTime.Today.Day == DERJOURMOIS && DateTime.Today.Month == DERMOIS)
                    {
                        EnvoiCourriel(email, noSeq);
                    }
                }
            }
            reader.Close();
        }
        /// <summary>
        /// Does nothing unless a valid sender address and an SMTP host are configured. The port is
        /// used only when it parses as a positive number, otherwise SmtpClient keeps its default.
        /// Credentials are set only when secure login is enabled.
        /// </summary>
        private static void EnvoiCourriel(string sendTo, int noSeq)
        {
            RegexUtilities regutil = new RegexUtilities();
            if (DBaseRENTAREL.sEmailEnvoyeur_TAM != "" && regutil.IsValidEmail(DBaseRENTAREL.sEmailEnvoyeur_TAM) && DBaseRENTAREL.sEmailHoteSMTP_TAM != "")
            {
                // Each call writes a new reminder file, taken from the current alert tables, and
                // attaches it before the message is sent.
                System.Net.Mail.Attachment aFilePath = new System.Net.Mail.Attachment(CreerListeRappelsTXT());
                System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage(DBaseRENTAREL.sEmailEnvoyeur_TAM, sendTo);

                System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient();
                if (int.TryParse(DBaseRENTAREL.sEmailPortSMTP_TAM, out int iPortSMTP) && iPortSMTP > 0) client.Port = iPortSMTP;
                if (DBaseRENTAREL.bEmailEnableSSL_TAM) client.EnableSsl = true; else client.EnableSsl = false;
                client.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                if (DBaseRENTAREL.bEmailSecureLoginEnabled_TAM) client.Credentials = new System.Net.NetworkCredential(DBaseRENTAREL.sEmailUserEnvoyeur_TAM, DBaseRENTAREL.sEmailPwdEnvoyeur_TAM);

                System.Security.Cryptography.X509Certificates.X509Certificate2Collection collection = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();

                client.Host = DBaseRENTAREL.sEmailHoteSMTP_TAM;
                msg.Attachments.Add(aFilePath);
                msg.Subject = string.Format("{0} {1} - {2}", App.AppTitle, App.MajorVersionApp, Traduction.sRappels);
                msg.Body = "";

                try
                {
                    // ServicePointManager's validation callback is process-wide, so
                    // Utility.ValidateServerCertificate also decides certificate checks for every
                    // later connection of the process.
                    ServicePointManager.ServerCertificateValidationCallback = Utility.ValidateServerCertificate;
                    client.Send(msg);
                    OleDbParameter oParam = new OleDbParameter { Value = DateTime.Today };
                    // The last-send date is updated only after a successful send. An SmtpException
                    // is swallowed and leaves the date unchanged, so the same recipient is
                    // selected again at the next run; other exception types propagate.
                    ManipulationsDBase.ExecuteQuery("UPDATE TAM_DestEmailRappels SET derDateDerniereMAJ = ? WHERE derNoSeq = " + noSeq, new List<OleDbParameter> { oParam });
                }
                catch (System.Net.Mail.SmtpException)
                {
                }
            }
        }
        /// <summary>
        /// Writes a text file with three sections: reminders for assets grouped by asset type, for
        /// persons, and for inventory parts. Alert details come from
        /// AfficheDataTable_Alertes_TOUTES filtered by asset, person or part number. When a file of
        /// the same timestamped name already exists it is returned as is, without being rewritten.
        /// </summary>
        private static string CreerListeRappelsTXT()
        {
            AfficheDataTable_Alertes_TOUTES affDT = new AfficheDataTable_Alertes_TOUTES();
            DateTime dt = DateTime.Now;
            string nomFichierTxt = "Reminders_" + dt.Year + "_" + dt.Month + "_" + dt.Day + "_" + dt.Hour + "_" + dt.Minute + "_" + dt.Second + ".txt";
            if (!Directory.Exists(tmpFilesPath)) Directory.CreateDirectory(tmpFilesPath);

            string path = tmpFilesPath + nomFichierTxt;
            // Crée le fichier
            if (!File.Exists(path))
            {
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.WriteLine("**********" + Traduction.sRappelsLiesAuxArticles + "**********");
                    OleDbDataReader reader = ManipulationsDBase.GetDbReader("SELECT alNoAssets, satDescription FROM Alertes LEFT JOIN TAM_Assets ON assNoSeq = alNoAssets AND assInactif = 0 LEFT JOIN TAM_SF_AssetType ON satNoSeq = assNoSF_AssetType WHERE alNoAssets > 0 GROUP BY alNoAssets,satDescription ORDER BY satDescription");
                    string sSFAssetType = "";
                    while (reader.Read())
                    {
                        int alNoAssets = Convert.ToInt32(reader["alNoAssets"]);
                        // The query is ordered by type description, so each type header is written
                        // once, when the type first appears or changes. Assets read before the
                        // first non-empty type get no header, and only assets under a non-empty
                        // type are indented with a tab.
                        if (sSFAssetType == "" && reader["satDescription"].ToString() != "" || (sSFAssetType != "" && sSFAssetType != reader["satDescription"].ToString()))
                        {
                            sSFAssetType = reader["satDescription"].ToString();
                            sw.WriteLine(string.Format("{0}: {1}", Traduction.sTypeDArticle, reader["satDescription"]));
                        }
                        DataTable dtTable = affDT.GetDataTable("alNoAssets = " + alNoAssets);
                        bool bPremiereAlerteRetournee = false;
                        foreach (DataRow dr in dtTable.Rows)
                        {
                            string sTab = "";
                            if (sSFAssetType != "") sTab = "\t";
                            else sTab = "";
                            if (!bPremiereAlerteRetournee)
                            {
                                // Only the first alert row of an asset writes the asset line with
                                // its state; each alert row then adds one indented line.
                                sw.WriteLine(string.Format("{0}{1}: {2} ({3}: {4})", sTab, Traduction.sArticle, dr.Field<string>(App.cdsAssets.NomColonne), Traduction.sEtat, dr.Field<string>("sasDescription")));
                                bPremiereAlerteRetournee = true;
                            }
                            if (!string.IsNullOrEmpty(dr.Field<string>("alComments")))
                            {
                                // The format writes {4} before {3}, so the line reads "type -
                                // detail - Required: DateRef", followed by the comments when
                                // present and the site.
                                sw.WriteLine(string.Format("{0}\t{1} - {2} - {4}: {3} - {5}: {6} - {7}: {8}", sTab, dr.Field<string>("TypeRappel").Trim(), dr.Field<string>("DetailTypeRappel"), dr.Field<string>("DateRef"), Traduction.sRequis, Traduction.sCommentaires, dr.Field<string>("alComments"), Traduction.sChantier, dr.Field<string>("schDescription")));
                            }
                            else
                            {
                                sw.WriteLine(string.Format("{0}\t{1} - {2} - {4}: {3} - {5}: {6}", sTab, dr.Field<string>("TypeRappel").Trim(), dr.Field<string>("DetailTypeRappel"), dr.Field<string>("DateRef"), Traduction.sRequis, Traduction.sChantier, dr.Field<string>("schDescription")));

                            }
                        }
                        sw.WriteLine();
                    }
                    sw.WriteLine("**********************************************");
                    sw.WriteLine();

                    sw.WriteLine("**********" + Traduction.sRappelsLiesAuxConducteurs + "**********");
                    reader = ManipulationsDBase.GetDbReader("SELECT alNoConducteur, coNom, coPrenom FROM Alertes LEFT JOIN Conducteurs ON coNoSeq = alNoConducteur AND coInactif = 0  WHERE alNoConducteur > 0 GROUP BY alNoConducteur, coNom, coPrenom ORDER BY alNoConducteur, coNom, coPrenom");
                    while (reader.Read())
                    {
                        int alNoConducteur = Convert.ToInt32(reader["alNoConducteur"]);
                        DataTable dtTable = affDT.GetDataTable("alNoConducteur = " + alNoConducteur);
                        bool bPremiereAlerteRetournee = false;
                        foreach (DataRow dr in dtTable.Rows)
                        {
                            if (!bPremiereAlerteRetournee)
                            {
                                // The person's header comes from the first alert row through the
                                // "(barcode) name" column alias of
                                // cdsConducteurNumeroEtNomConducteur.
                                sw.WriteLine(string.Format("{0}: {1}", Traduction.sPersonne, dr.Field<string>(cdsConducteurNumeroEtNomConducteur.NomColonne)));
                                bPremiereAlerteRetournee = true;
                            }
                            if (!string.IsNullOrEmpty(dr.Field<string>("alComments")))
                            {
                                sw.WriteLine(string.Format("\t{0} - {1} - {3}: {2} - {4}: {5}", dr.Field<string>("TypeRappel").Trim(), dr.Field<string>("DetailTypeRappel"), dr.Field<string>("DateRef"), Traduction.sRequis, Traduction.sCommentaires, dr.Field<string>("alComments")));
                            }
                            else
                            {
                                sw.WriteLine(string.Format("\t{0} - {1} - {3}: {2}", dr.Field<string>("TypeRappel").Trim(), dr.Field<string>("DetailTypeRappel"), dr.Field<string>("DateRef"), Traduction.sRequis));
                            }
                        }
                        sw.WriteLine();
                    }
                    sw.WriteLine("**********************************************");
                    sw.WriteLine();
                    sw.WriteLine("**********" + Traduction.sRappelsLiesALInventaire + "**********");
                    reader = ManipulationsDBase.GetDbReader("SELECT alNoPieces FROM Alertes LEFT JOIN Pieces ON piNoSeq = alNoPieces AND piInactif = 0  WHERE alNoPieces > 0 ORDER BY piNumero, piDescription");
                    while (reader.Read())
                    {
                        int alNoPieces = Convert.ToInt32(reader["alNoPieces"]);
                        DataTable dtTable = affDT.GetDataTable("alNoPieces = " + alNoPieces);
                        foreach (DataRow dr in dtTable.Rows)
                        {
                            // Part reminders have no header or date, only type, detail and any
                            // comments.
                            if (!string.IsNullOrEmpty(dr.Field<string>("alComments")))
                            {
                                sw.WriteLine(string.Format("{0} - {1} - {2}: {3}", dr.Field<string>("TypeRappel").Trim(), dr.Field<string>("DetailTypeRappel"), Traduction.sCommentaires, dr.Field<string>("alComments")));
                            }
                            else
                            {
                                sw.WriteLine(string.Format("{0} - {1}", dr.Field<string>("TypeRappel").Trim(), dr.Field<string>("DetailTypeRappel")));
                            }
                        }
                    }
                    sw.WriteLine("**********************************************");
                    sw.WriteLine();

                    sw.Close();
                }
            }
            return path;
        }
        /// <summary>
        /// Users with check-in/out access below 3 only get a warning. Otherwise a check-out
        /// transaction (type 2) is logged, one detail row with quantity 1 is prefilled per selected
        /// asset that is available, and the dialog is bound to that transaction. Cancelling deletes
        /// the transaction and every row attached to it.
        /// </summary>
        public static void CheckOUTFromGcAED(GridControlAddEditDelVSComm gcAED, List<int> listNoSeqSel, int? noSeqPersonnel = null, GridControlAddEditDelVSComm gcAEDToRefresh = null, int? noSeqSCH = null)
        {
            if (App.niveauAccesEnCours.NA_AccesCheckIN_OUT < 3)
            {
                DXMessageBox.Show(Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                #region GÉRÉ LA QUANTITÉ DISPO POUR L'AFFICHAGE
                List<int> listNoSeqSelRef = new List<int>();
                if (listNoSeqSel != null)
                {
                    foreach (int selDi in listNoSeqSel)
                    {

                        // COALESCE turns a NULL holder into 999, so only assets whose holder is
                        // exactly 0, meaning available, are kept for check-out.
                        int assCheckedOutTo = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(assCheckedOutTo,999) FROM TAM_Assets WHERE assNoSeq = " + selDi);

                        if (assCheckedOutTo == 0) // Uniquement les assets check out
                        {
                            listNoSeqSelRef.Add(selDi);
                        }
                    }
                }
                ManipulationsDBase.ExecuteQuery("INSERT INTO TAM_LogTransAssets (ltaDateTime, ltaTypeOfAction) VALUES('NOW', 2)");
                // The new transaction number is taken as the highest ltaNoSeq right after the
                // insert; it links every detail and inventory row created for this check-out.
                int sLogTransAssetsDi = ManipulationsDBase.GetMaxNoSeq("TAM_LogTransAssets", "ltaNoSeq");
                if(!bCustSetup_renritec && !bCustSetup_evbetro) // Avec ces configurations, les sélections sont prises 1 par 1 comme pour les PI
                {
                    foreach (int selDi in listNoSeqSelRef)
                    {
                        // Convert.ToInt32 on a null personnel number gives 0, so without a default
                        // person the prefilled rows carry person 0.
                        ManipulationsDBase.ExecuteQuery(@"INSERT INTO TAM_DetailCheckIN_OUT (dcioQte, dcioNoAssets, dcioNoLogTransAssets,dcioNoConducteurs) VALUES( 1, " + selDi + ", " + sLogTransAssetsDi + ", " + Convert.ToInt32(noSeqPersonnel) + ")");
                    }
                }
                #endregion GÉRÉ LA QUANTITÉ DISPO POUR L'AFFICHAGE

                dxwCheckOUT w = new dxwCheckOUT();
                if (noSeqPersonnel != null)
                {
                    w.NoSeqPersonnelParDefaut = (int)noSeqPersonnel;
                }
                if (noSeqSCH != null)
                {
                    w.NoSeqSCHParDefaut = (int)noSeqSCH;
                }
                sReqWHERECheck_IN_OUT = "assCheckedOutTo = 0 AND assInactif = 0";
                sReqWHERECheck_IN_OUT_PI = "piInactif = 0";
                w.gcAED_ASS_ToCheckOUT.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT() { ListNomColonneACacher = new List<string> { "BarcodeEtChantier" }, noSeqParent = sLogTransAssetsDi, sChampsLienNoSeqParent = "dcioNoLogTransAssets" };
                w.gcAED_PI_ToCheckOUT.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT_PI() { noSeqParent = sLogTransAssetsDi, sChampsLienNoSeqParent = "dcioNoLogTransAssets" };
                // False or no result both cancel, removing the transaction, its asset details and
                // its inventory log rows, including rows the dialog itself may have added.
                if (w.ShowDialog() != true)
                {
                    ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_LogTransAssets WHERE ltaNoSeq = " + sLogTransAssetsDi);
                    ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_DetailCheckIN_OUT WHERE dcioNoLogTransAssets = " + sLogTransAssetsDi);
                    ManipulationsDBase.ExecuteQuery("DELETE FROM LOGTRANSINVENTAIRE WHERE lgtiNoLogTransAssets = " + sLogTransAssetsDi);
                }
                else
                {
                    // After a confirmed check-out, the grid passed in for refresh keeps its
                    // current row. Otherwise gcAED selects the first asset that was available,
                    // else the first selected one, else nothing.
                    if (gcAEDToRefresh != null)
                    {
                        gcAEDToRefresh.View_gridCont.RefreshView(gcAEDToRefresh.NoSeqEnCours, Utility.typeSelectionView.NoSeq);
                    }
                    else
                    {
                        if (listNoSeqSelRef.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeqSelRef[0], Utility.typeSelectionView.NoSeq);
                        else if (listNoSeqSel != null && listNoSeqSel.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeqSel[0], Utility.typeSelectionView.NoSeq);
                        else gcAED.View_gridCont.RefreshView(null, Utility.typeSelectionView.Aucune);
                    }
                }
            }
        }
        /// <summary>
        /// Check-in mirror of CheckOUTFromGcAED, using transaction type 1. The assets come from the
        /// explicit list when given, else from the single asset number when non-zero, else from the
        /// grid's selected rows, and only those currently checked out are prefilled.
        /// </summary>
        public static void CheckINFromGcAED(GridControlAddEditDelVSComm gcAED, int? noSeqPersonnel = null, GridControlAddEditDelVSComm gcAEDToRefresh = null, List<int> listNoSeqSelToCheckIn = null, int? noSeqSCH = null, int noSeqAssetUniqueToCheckIn = 0)
        {
            if (App.niveauAccesEnCours.NA_AccesCheckIN_OUT < 3)
            {
                DXMessageBox.Show(Traduction.sVotreNiveauDaccesModif, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                #region GÉRÉ LA QUANTITÉ DISPO POUR L'AFFICHAGE
                List<int> listNoSeq = new List<int>();
                if(listNoSeqSelToCheckIn != null)
                {
                    listNoSeq = listNoSeqSelToCheckIn;
                }
                else if (noSeqAssetUniqueToCheckIn != 0)
                {
                    listNoSeq.Add(noSeqAssetUniqueToCheckIn);
                }
                else
                {
                    listNoSeq = gcAED.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED.AffDataTable.LCD.GetNomChampsNoSeq());
                }
                List<int> listNoSeqCheckedOutSel = new List<int>();
                foreach (int i in listNoSeq)
                {
                    // Here COALESCE maps a NULL holder to 0, so an asset with no holder counts as
                    // not checked out and is skipped.
                    int assCheckedOutTo = (int)ManipulationsDBase.GetUneRowUneColumn("SELECT COALESCE(assCheckedOutTo,0) FROM TAM_Assets WHERE assNoSeq = " + i);
                    if (assCheckedOutTo != 0)
                    {
                        listNoSeqCheckedOutSel.Add(i);
                    }
                }
                ManipulationsDBase.ExecuteQuery("INSERT INTO TAM_LogTransAssets (ltaDateTime, ltaTypeOfAction) VALUES('NOW', 1)");
                int sLogTransAssetsDi = ManipulationsDBase.GetMaxNoSeq("TAM_LogTransAssets", "ltaNoSeq");
                if (!bCustSetup_renritec && !bCustSetup_evbetro)
                {
                    foreach (int i in listNoSeqCheckedOutSel)
                    {
                        // Each prefilled row records as person the asset's current holder, read by
                        // a subquery at insert time, so the check-in is booked against whoever has
                        // the asset.
                        ManipulationsDBase.ExecuteQuery(@"INSERT INTO TAM_DetailCheckIN_OUT (dcioQte, dcioNoAssets, dcioNoLogTransAssets, dcioNoConducteurs) VALUES(1, " + i + ", " + sLogTransAssetsDi + ", (SELECT COALESCE(assCheckedOutTo,0) FROM TAM_Assets WHERE assNoSeq = " + i + "))");
                    }
                }
                #endregion GÉRÉ LA QUANTITÉ DISPO POUR L'AFFICHAGE

                dxwCheckIN w = new dxwCheckIN();
                if (noSeqPersonnel != null)
                {
                    w.NoSeqPersonnelParDefaut = (int)noSeqPersonnel;
                }
                if (noSeqSCH != null)
                {
                    w.NoSeqSCHParDefaut = (int)noSeqSCH;
                }
                sReqWHERECheck_IN_OUT = "assCheckedOutTo <> 0 AND assInactif = 0";
                sReqWHERECheck_IN_OUT_PI = "piInactif = 0";
                w.gcAED_ASS_ToCheckIN.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT() { noSeqParent = sLogTransAssetsDi, sChampsLienNoSeqParent = "dcioNoLogTransAssets" };
                w.gcAED_PI_ToCheckIN.AffDataTable = new AfficheDataTable_DetailCheckIN_OUT_PI() { noSeqParent = sLogTransAssetsDi, sChampsLienNoSeqParent = "dcioNoLogTransAssets" };
                if (w.ShowDialog() != true)
                {
                    ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_LogTransAssets WHERE ltaNoSeq = " + sLogTransAssetsDi);
                    ManipulationsDBase.ExecuteQuery("DELETE FROM TAM_DetailCheckIN_OUT WHERE dcioNoLogTransAssets = " + sLogTransAssetsDi);
                    ManipulationsDBase.ExecuteQuery("DELETE FROM LOGTRANSINVENTAIRE WHERE lgtiNoLogTransAssets = " + sLogTransAssetsDi);
                }
                else
                {
                    if (gcAEDToRefresh != null)
                    {
                        gcAEDToRefresh.View_gridCont.RefreshView(gcAEDToRefresh.NoSeqEnCours, Utility.typeSelectionView.NoSeq);
                    }
                    else
                    {
                        if (listNoSeqCheckedOutSel.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeqCheckedOutSel[0], Utility.typeSelectionView.NoSeq);
                        else if (listNoSeq.Count > 0) gcAED.View_gridCont.RefreshView(listNoSeq[0], Utility.typeSelectionView.NoSeq);
                        else gcAED.View_gridCont.RefreshView(null, Utility.typeSelectionView.Aucune);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the selected orders, attaching the order report; the supplier number of each row
        /// comes from orNoFournisseurs and no technician field is used.
        /// </summary>
        public static void EnvoiORParCourriel(GridControlAddEditDelVSComm gcAED)
        {
            List<AfficheRapport> lAffRapp = new List<AfficheRapport>();
            lAffRapp.Add(new AfficheRapport_OR());

            EnvoiCourrielAvecFenetreSelectionDestinataire(gcAED, Traduction.sCommandes, "orNoFournisseurs", "", "defaultSettingsEmailOR.xml", lAffRapp, false, false);
        }

        /// <summary>
        /// Nothing happens without a selected row. The distinct non-zero supplier and technician
        /// numbers of the selection are collected, but only the first of each prefills the dialog.
        /// Subject and body defaults come from the given settings file, and the title shows the
        /// count, for example "… - Orders (3)".
        /// </summary>
        public static void EnvoiCourrielAvecFenetreSelectionDestinataire(GridControlAddEditDelVSComm gcAED, string envoiQuoi, string champsFourn, string champsTech, string fichierDefaultSettings, List<AfficheRapport> lAffRapp, bool isFournDisabled, bool isTechDisabled)
        {
            List<int> listNoSeqSel = gcAED.View_gridCont.GetListNoSeqFromSelectedRowsGrid(gcAED.AffDataTable.LCD.GetNomChampsNoSeq());
            if (listNoSeqSel.Count > 0)
            {
                List<object> listNoSeqFourn = gcAED.View_gridCont.GetListValuesFromSelectedRowsGrid(champsFourn).Distinct().Where(id => Convert.ToInt32(id) != 0).ToList();
                List<object> listNoSeqTech = gcAED.View_gridCont.GetListValuesFromSelectedRowsGrid(champsTech).Distinct().Where(id => Convert.ToInt32(id) != 0).ToList();
                string sObject = Utility.GetXmlAttr(Utility.configXMLFilesPath, fichierDefaultSettings, "Application", "Object", "");
                string sBody = Utility.GetXmlAttr(Utility.configXMLFilesPath, fichierDefaultSettings, "Application", "Body", "");
                dxwSelCourrielPourEnvoi w = new dxwSelCourrielPourEnvoi();
                if (listNoSeqFourn.Count > 0) w.DefaultNoSeqFO = (int)Convert.ToInt32(listNoSeqFourn[0]);
                if (listNoSeqTech.Count > 0) w.DefaultNoSeqCON = (int)Convert.ToInt32(listNoSeqTech[0]);
                w.Title = string.Format("{0}{1} ({2})", MultiLang.ml.ml_string(1369, "Envoi par courriel - "), envoiQuoi, listNoSeqSel.Count);
                w.Objet = sObject;
                w.Message = sBody;
                w.IsFournDisabled = isFournDisabled;
                w.IsTechDisabled = isTechDisabled;
                w.FichierDefaultSettings = fichierDefaultSettings;
                w.lAffRapp = lAffRapp; // Pour l'envoi des pdf des différents type d'envoi
                if (w.ShowDialog() == true)
                {
                    if (w.Destinataire != "")
                    {
                        string champsNoSeq = gcAED.AffDataTable.LCD.GetNomChampsNoSeq();
                        ChampsDBase cds = gcAED.AffDataTable.LCD.Find(cd2 => cd2.NomChamps == champsNoSeq);
                        // The report is filtered with an OR of the selected row numbers, so the
                        // PDF contains exactly the rows selected in the grid.
                        string filter = gcAED.GetFilterStringFromSelGc_AED(gcAED.AffDataTable.LCD.GetChampsDBaseFromNomChamps(champsNoSeq), "OR");
                        w.AffRapFinal.FilterString = filter;
                        w.AffRapFinal.ChampItemsSelList = cds;
                        w.AffRapFinal.NomAltObjet = w.AffRapFinal.GetType().Name + "_GCAED";
                        // The PDF is named after the sent item type with unpadded date and time
                        // parts, then attached to a mail window opened through MAPI with the
                        // recipient, subject and message from the dialog.
                        string nomFichier = string.Format("{0}_{1}{2}{3}_{4}{5}{6}.pdf", envoiQuoi, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                        string path = Utility.ExportReportToPDF(w.AffRapFinal, tmpFilesPath, nomFichier);
                        MAPI mapi = new MAPI();
                        mapi.AddAttachment(path);
                        mapi.AddRecipientTo(w.Destinataire);
                        mapi.SendMailPopup(w.Objet, w.Message);

                        try
                        {
                            // The temporary PDF is deleted after the mail window returns, and a
                            // failed delete is ignored.
                            File.Delete(path);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        #region PIECES
        /// <summary>
        /// Creates one pending order (status 0) per distinct supplier among the given parts; parts
        /// without a supplier are ignored. Example: P1 and P2 from supplier 5, P3 from supplier 8
        /// and P4 with none give two orders, with two lines and one line. Each line orders the
        /// part's minimum quantity, or 1 when that is 0, at the part's cost.
        /// </summary>
        public static void OrderPartsFromListPI(List<int> listNoSeqPI, GridControlAddEditDelVSComm gcAED_ToRefresh, int noSeqToPointToAfterRefresh = 0)
        {
            int iQte = 1; // La quantité minimale, je n'ai pas su préciser dans le prompt
            if (listNoSeqPI.Count > 0)
            {
                List<Pieces> listPieces = new List<Pieces>();
                foreach (int noSeq in listNoSeqPI)
                {
                    Pieces p = new Pieces(noSeq);
                    if (p.PINoFournisseurs > 0) listPieces.Add(p);

                }
                List<int> listNoSeqFourn = listPieces.Select(c => c.PINoFournisseurs).Distinct().ToList(); // Évite de gérer 2 foreach, juyste 1 foreach pour les fourn puis les pièces à l'intérieur
                int iNbreF = listNoSeqFourn.Count();
                // With no supplier among the parts, a warning is shown and nothing is created;
                // otherwise the user must answer Yes to the order count before anything is
                // written.
                if (iNbreF == 0)
                {
                    DXMessageBox.Show(MultiLang.ml.ml_string(1889, "Aucune commande ne peut être créée à partir des pièces sélectionnées. Notez que les pièces sans fournisseurs sont ignorées."), Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                else if (DXMessageBox.Show(iNbreF + MultiLang.ml.ml_string(1890, " commande(s) va(vont) être créée(s). Les pièces sans fournisseurs seront ignorées. Êtes-vous certain de vouloir continuer?"), Utility.AppTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                {
                    return;
                }
                List<string> lNomCommandes = new List<string>();
                int noOrdersDansBD = 0;
                foreach (int noFourn in listNoSeqFourn)
                {
                    Orders o = new Orders();
                    o.ORNoFournisseurs = noFourn;
                    o.ORDateCreated = DateTime.Now;
                    o.ORStatus = 0;
                    // Each order takes the next automatic PO number, and AddEnreg returns the new
                    // order's key, which every line of that order references.
                    o.ORDefaultPO = Utility.UpdNumeroIncrAutomatique("ORDefaultPO");
                    noOrdersDansBD = o.AddEnreg();
                    lNomCommandes.Add(o.ORDefaultPO);
                    foreach (Pieces p in listPieces.Where(c => c.PINoFournisseurs == noFourn))
                    {
                        ItemsOrder i = new ItemsOrder();
                        i.IONoOrders = noOrdersDansBD;
                        i.IONoPieces = p.NoSeq;
                        i.IOPO = o.ORDefaultPO;
                        if (p.PIQteMinDeCommande != 0) i.IOQtyOrdered = p.PIQteMinDeCommande; else i.IOQtyOrdered = iQte;
                        i.IOUnitCost = p.PICout;
                        i.IOTaxe1Applicable = Convert.ToInt32(DBaseRENTAREL.taxe1Applicable);
                        i.IOTaxe2Applicable = Convert.ToInt32(DBaseRENTAREL.taxe2Applicable);
                        i.AddEnreg();
                    }
                }
                // The calling grid is refreshed before the summary question, so it already shows
                // the new state if the user declines to open the orders view.
                gcAED_ToRefresh.View_gridCont.RefreshView(noSeqToPointToAfterRefresh, Utility.typeSelectionView.NoSeq);

                string liste = "";
                foreach (string o in lNomCommandes)
                {
                    liste += o + Environment.NewLine;
                }
                if (DXMessageBox.Show(MultiLang.ml.ml_string(1891, "Les commandes suivantes ont été créées: ") + Environment.NewLine + liste + Environment.NewLine + MultiLang.ml.ml_string(1892, "Les commandes sont à l'état 'En attente'. Voulez-vous accéder au module de commandes pour modifier l'état de vos nouvelles commandes?"), Utility.AppTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
                {
                    return;
                }
                // noOrdersDansBD holds the key of the last order created in the loop, and that
                // order is selected in the gcAED_OR grid of the opened orders view, but only when
                // the main window is loaded.
                mw = (MainWindow)System.Windows.Application.Current.MainWindow;
                if (mw.IsLoaded)
                {
                    DocumentPanel viewOR = mw.ShowUserViewInDockPanel(mw.documentGroup1, "ViewOR", "", Traduction.sCommandes, false);
                    var listGC = Utility.GetLogicalChildCollection<GridControlAddEditDelVSComm>(viewOR);
                    foreach (GridControlAddEditDelVSComm gc in listGC)
                    {
                        if (gc.Name == "gcAED_OR") // Il en d"vrait pas en avoir d'autre, mais ne sait jamais
                        {
                            gc.InitGcAED();
                            gc.View_gridCont.RefreshView(noOrdersDansBD, Utility.typeSelectionView.NoSeq);
                            break;
                        }
                    }

                }


            }
        }
        #endregion PIECES
    }
}
