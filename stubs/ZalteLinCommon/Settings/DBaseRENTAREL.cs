// Stand-in for the library's DBaseRENTAREL class: the database connection settings (config_connection.xml) and the
// program settings kept in the one row of table ReglesCompil (the _TAM values and their unsuffixed twins).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace ZalteLinCommon
{
    public static class DBaseRENTAREL
    {
        internal const string DefautServeur = "(local)";
        internal const string DefautTypeConnexion = "standalone";
        internal const string DefautFichier = "RENTAREL.FDB";

        #region Connexion
        public static string dbaseServer = DefautServeur;
        public static string dbaseConnectionType = DefautTypeConnexion; // "standalone" ou "hosted"
        public static string dbasePath = Utility.programDataRENTARELFolderPath;
        public static string dbaseFile = DefautFichier;
        public static string dbasePathFull = Path.Combine(dbasePath, dbaseFile);
        public static string userDBase = "SYSDBA";
        public static string pwdDBase = "";
        public static string dbaseAccessCodeIfHosted = "";
        public static string sCodeCeProgramme = "";
        public static bool VFM40UtiliseLaDBase;
        public static List<string> ListTablesUtiliseesParVFM40 = new List<string>();
        #endregion

        #region Paramètres de ReglesCompil
        public static int iNbreJourAvantRappel_TAM, iNbreJourAvantRappel;
        public static string sEmailHoteSMTP_TAM = "", sEmailEnvoyeur_TAM = "", sEmailUserEnvoyeur_TAM = "", sEmailPwdEnvoyeur_TAM = "", sEmailPortSMTP_TAM = "";
        public static string sEmailHoteSMTP = "", sEmailEnvoyeur = "", sEmailUserEnvoyeur = "", sEmailPwdEnvoyeur = "", sEmailPortSMTP = "";
        public static bool bEmailSecureLoginEnabled_TAM, bEmailEnableSSL_TAM, bEmailSecureLoginEnabled, bEmailEnableSSL;
        public static bool bRefreshMainGridAuto_TAM, bNoEditLocOnChkIn_TAM, bModeAssetsMultiple_TAM, bFirstNameBeforeLast;

        public static string sInfoEnt_Nom_TAM = "", sInfoEnt_Telephone_TAM = "", sInfoEnt_Telecopieur_TAM = "", sInfoEnt_Adresse_TAM = "", sInfoEnt_Ville_TAM = "",
            sInfoEnt_Pays_TAM = "", sInfoEnt_EtatProvince_TAM = "", sInfoEnt_CodePostal_TAM = "", sInfoEnt_SiteWeb_TAM = "", sInfoEnt_Courriel_TAM = "";
        public static string sInfoEnt_Nom = "", sInfoEnt_Telephone = "", sInfoEnt_Telecopieur = "", sInfoEnt_Adresse = "", sInfoEnt_Ville = "",
            sInfoEnt_Pays = "", sInfoEnt_EtatProvince = "", sInfoEnt_CodePostal = "", sInfoEnt_SiteWeb = "", sInfoEnt_Courriel = "";

        public static bool taxe1Applicable, taxe2Applicable;
        public static string labelTaxe1 = "Taxe 1", labelTaxe2 = "Taxe 2";

        // Titres des champs définis par l'usager : personnel (_CO), articles (_TAM_ASS), champs simples des articles,
        // des bons de réception (_BR) et des bons de retour (_BRET).
        public static string rcLabelUDF1_CO, rcLabelUDF2_CO, rcLabelUDF3_CO, rcLabelUDF4_CO, rcLabelUDF5_CO, rcLabelUDF6_CO, rcLabelUDF7_CO, rcLabelUDF8_CO;
        public static string rcLabelUDF1_TAM_ASS, rcLabelUDF2_TAM_ASS, rcLabelUDF3_TAM_ASS, rcLabelUDF4_TAM_ASS, rcLabelUDF5_TAM_ASS, rcLabelUDF6_TAM_ASS,
            rcLabelUDF7_TAM_ASS, rcLabelUDF8_TAM_ASS;
        public static string rcLabelUDFSimple1_TAM_ASS, rcLabelUDFSimple2_TAM_ASS, rcLabelUDFSimple3_TAM_ASS, rcLabelUDFSimple4_TAM_ASS, rcLabelUDFSimple5_TAM_ASS,
            rcLabelUDFSimple6_TAM_ASS, rcLabelUDFSimple7_TAM_ASS, rcLabelUDFSimple8_TAM_ASS;
        public static string rcLabelUDFSimple1_BR, rcLabelUDFSimple2_BR, rcLabelUDFSimple3_BR, rcLabelUDFSimple4_BR;
        public static string rcLabelUDFSimple1_BRET, rcLabelUDFSimple2_BRET, rcLabelUDFSimple3_BRET, rcLabelUDFSimple4_BRET;
        #endregion

        // Lit config_connection.xml (dossier config du programme) ; attribut absent ou vide : valeur par défaut d'un premier
        // démarrage (base locale autonome dans le dossier de données). Le mot de passe n'est changé que si le fichier en donne un.
        // La lecture se fait hors du fil de l'interface; ce qui suit l'await de l'appelant (la fenêtre principale) reprend une fois
        // la fenêtre affichée et chargée (Loaded).
        public static async Task RefreshVarConnexionDBase()
        {
            await Task.Run(() => LireVarConnexionDBase());
            if (SynchronizationContext.Current != null) await Dispatcher.Yield(DispatcherPriority.Background);
        }

        private static void LireVarConnexionDBase()
        {
            const string fichier = "config_connection.xml";
            dbaseServer = LireConnexion(fichier, "Database_server_name", DefautServeur);
            dbaseConnectionType = LireConnexion(fichier, "Database_connection_type", DefautTypeConnexion);
            dbasePath = LireConnexion(fichier, "DBase_path", Utility.programDataRENTARELFolderPath);
            dbaseFile = LireConnexion(fichier, "DBase_name", DefautFichier);
            userDBase = LireConnexion(fichier, "Database_user", userDBase);
            pwdDBase = LireConnexion(fichier, "Database_password", pwdDBase);
            dbaseAccessCodeIfHosted = LireConnexion(fichier, "Database_access_code", "");
            dbasePathFull = Path.Combine(dbasePath, dbaseFile);
        }

        private static string LireConnexion(string fichier, string attribut, string defaut)
        {
            string valeur = Utility.GetXmlAttr(Utility.configXMLFilesPath, fichier, "Application", attribut, "");
            return valeur == "" ? defaut : valeur;
        }

        // Lit la rangée de ReglesCompil et met à jour les paramètres _TAM, leurs équivalents sans suffixe, les taxes et les
        // titres des champs définis par l'usager. Une colonne absente garde la valeur par défaut.
        public static void RefreshVarReglesCompilGlobale_TAM()
        {
            DataTable dt = ManipulationsDBase.GetDataTable("SELECT * FROM ReglesCompil");
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow r = dt.Rows[0];

            iNbreJourAvantRappel_TAM = Entier(r, "RCNBREJOURPARDEFAUTAVRAPP_TAM");
            sEmailHoteSMTP_TAM = Texte(r, "rcEmailHoteSMTP_TAM");
            sEmailEnvoyeur_TAM = Texte(r, "rcEmailEnvoyeur_TAM");
            sEmailUserEnvoyeur_TAM = Texte(r, "rcEmailUserEnvoyeur_TAM");
            sEmailPwdEnvoyeur_TAM = Texte(r, "rcEmailPwdEnvoyeur_TAM");
            sEmailPortSMTP_TAM = Texte(r, "rcEmailPortSMTP_TAM");
            bEmailSecureLoginEnabled_TAM = Entier(r, "rcEmailSecureLoginEnabled_TAM") == 1;
            bEmailEnableSSL_TAM = Entier(r, "rcEmailEnableSSL_TAM") == 1;
            bRefreshMainGridAuto_TAM = Entier(r, "rcRefMainGridAuto_TAM") == 1;
            bNoEditLocOnChkIn_TAM = Entier(r, "rcNoEditLocOnChkIn_TAM") == 1;
            bModeAssetsMultiple_TAM = Entier(r, "rcModeAssetsMultiple_TAM") == 1;
            bFirstNameBeforeLast = Entier(r, "rcFirstNameBeforeLast") == 1;

            sInfoEnt_Nom_TAM = Texte(r, "rcCIEName_TAM");
            sInfoEnt_Telephone_TAM = Texte(r, "rcCIEPhone_TAM");
            sInfoEnt_Telecopieur_TAM = Texte(r, "rcCIEFax_TAM");
            sInfoEnt_Adresse_TAM = Texte(r, "rcCIEAddress_TAM");
            sInfoEnt_Ville_TAM = Texte(r, "rcCIECity_TAM");
            sInfoEnt_Pays_TAM = Texte(r, "rcCIECountry_TAM");
            sInfoEnt_EtatProvince_TAM = Texte(r, "rcCIEState_TAM");
            sInfoEnt_CodePostal_TAM = Texte(r, "rcCIEZipCode_TAM");
            sInfoEnt_SiteWeb_TAM = Texte(r, "rcCIEWebsite_TAM");
            sInfoEnt_Courriel_TAM = Texte(r, "rcCIEEmail_TAM");

            iNbreJourAvantRappel = iNbreJourAvantRappel_TAM;
            sEmailHoteSMTP = sEmailHoteSMTP_TAM;
            sEmailEnvoyeur = sEmailEnvoyeur_TAM;
            sEmailUserEnvoyeur = sEmailUserEnvoyeur_TAM;
            sEmailPwdEnvoyeur = sEmailPwdEnvoyeur_TAM;
            sEmailPortSMTP = sEmailPortSMTP_TAM;
            bEmailSecureLoginEnabled = bEmailSecureLoginEnabled_TAM;
            bEmailEnableSSL = bEmailEnableSSL_TAM;
            sInfoEnt_Nom = sInfoEnt_Nom_TAM;
            sInfoEnt_Telephone = sInfoEnt_Telephone_TAM;
            sInfoEnt_Telecopieur = sInfoEnt_Telecopieur_TAM;
            sInfoEnt_Adresse = sInfoEnt_Adresse_TAM;
            sInfoEnt_Ville = sInfoEnt_Ville_TAM;
            sInfoEnt_Pays = sInfoEnt_Pays_TAM;
            sInfoEnt_EtatProvince = sInfoEnt_EtatProvince_TAM;
            sInfoEnt_CodePostal = sInfoEnt_CodePostal_TAM;
            sInfoEnt_SiteWeb = sInfoEnt_SiteWeb_TAM;
            sInfoEnt_Courriel = sInfoEnt_Courriel_TAM;

            // Les taux sont des fractions (le montant est multiplié par rcTauxTaxeN) : une taxe à 0 ne s'applique pas.
            decimal taux1 = Nombre(r, "rcTauxTaxe1"), taux2 = Nombre(r, "rcTauxTaxe2");
            taxe1Applicable = taux1 != 0;
            taxe2Applicable = taux2 != 0;
            labelTaxe1 = string.Format("Taxe 1 ({0:0.###} %)", taux1 * 100);
            labelTaxe2 = string.Format("Taxe 2 ({0:0.###} %)", taux2 * 100);

            rcLabelUDF1_CO = Titre(r, "rcLabelUDF1_CO", 1); rcLabelUDF2_CO = Titre(r, "rcLabelUDF2_CO", 2);
            rcLabelUDF3_CO = Titre(r, "rcLabelUDF3_CO", 3); rcLabelUDF4_CO = Titre(r, "rcLabelUDF4_CO", 4);
            rcLabelUDF5_CO = Titre(r, "rcLabelUDF5_CO", 5); rcLabelUDF6_CO = Titre(r, "rcLabelUDF6_CO", 6);
            rcLabelUDF7_CO = Titre(r, "rcLabelUDF7_CO", 7); rcLabelUDF8_CO = Titre(r, "rcLabelUDF8_CO", 8);
            rcLabelUDF1_TAM_ASS = Titre(r, "rcLabelUDF1_TAM_ASS", 1); rcLabelUDF2_TAM_ASS = Titre(r, "rcLabelUDF2_TAM_ASS", 2);
            rcLabelUDF3_TAM_ASS = Titre(r, "rcLabelUDF3_TAM_ASS", 3); rcLabelUDF4_TAM_ASS = Titre(r, "rcLabelUDF4_TAM_ASS", 4);
            rcLabelUDF5_TAM_ASS = Titre(r, "rcLabelUDF5_TAM_ASS", 5); rcLabelUDF6_TAM_ASS = Titre(r, "rcLabelUDF6_TAM_ASS", 6);
            rcLabelUDF7_TAM_ASS = Titre(r, "rcLabelUDF7_TAM_ASS", 7); rcLabelUDF8_TAM_ASS = Titre(r, "rcLabelUDF8_TAM_ASS", 8);
            rcLabelUDFSimple1_TAM_ASS = Titre(r, "rcLabelUDFSimple1_TAM_ASS", 1); rcLabelUDFSimple2_TAM_ASS = Titre(r, "rcLabelUDFSimple2_TAM_ASS", 2);
            rcLabelUDFSimple3_TAM_ASS = Titre(r, "rcLabelUDFSimple3_TAM_ASS", 3); rcLabelUDFSimple4_TAM_ASS = Titre(r, "rcLabelUDFSimple4_TAM_ASS", 4);
            rcLabelUDFSimple5_TAM_ASS = Titre(r, "rcLabelUDFSimple5_TAM_ASS", 5); rcLabelUDFSimple6_TAM_ASS = Titre(r, "rcLabelUDFSimple6_TAM_ASS", 6);
            rcLabelUDFSimple7_TAM_ASS = Titre(r, "rcLabelUDFSimple7_TAM_ASS", 7); rcLabelUDFSimple8_TAM_ASS = Titre(r, "rcLabelUDFSimple8_TAM_ASS", 8);
            rcLabelUDFSimple1_BR = Titre(r, "rcLabelUDFSimple1_BR", 1); rcLabelUDFSimple2_BR = Titre(r, "rcLabelUDFSimple2_BR", 2);
            rcLabelUDFSimple3_BR = Titre(r, "rcLabelUDFSimple3_BR", 3); rcLabelUDFSimple4_BR = Titre(r, "rcLabelUDFSimple4_BR", 4);
            rcLabelUDFSimple1_BRET = Titre(r, "rcLabelUDFSimple1_BRET", 1); rcLabelUDFSimple2_BRET = Titre(r, "rcLabelUDFSimple2_BRET", 2);
            rcLabelUDFSimple3_BRET = Titre(r, "rcLabelUDFSimple3_BRET", 3); rcLabelUDFSimple4_BRET = Titre(r, "rcLabelUDFSimple4_BRET", 4);
        }

        private static object Valeur(DataRow r, string colonne)
        {
            return r.Table.Columns.Contains(colonne) && r[colonne] != DBNull.Value ? r[colonne] : null;
        }

        private static string Texte(DataRow r, string colonne)
        {
            return Convert.ToString(Valeur(r, colonne)) ?? "";
        }

        private static int Entier(DataRow r, string colonne)
        {
            object v = Valeur(r, colonne);
            return v == null ? 0 : Convert.ToInt32(v);
        }

        private static decimal Nombre(DataRow r, string colonne)
        {
            object v = Valeur(r, colonne);
            return v == null ? 0 : Convert.ToDecimal(v);
        }

        // Titre vide : « Champ défini par l’usager n ».
        private static string Titre(DataRow r, string colonne, int numero)
        {
            string titre = Texte(r, colonne).Trim();
            return titre != "" ? titre : Traduction.sChampDefiniParUsager + " " + numero;
        }
    }
}
